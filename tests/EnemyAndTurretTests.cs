using System;
using System.Linq;
using System.Reflection;
using HornSwaggerRTS;
using HornSwaggerRTS.Controller;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

/// <summary>
/// The enemies of Enemy7, Enemy8, Boss4 and Boss5, the futtock shroud and the
/// least-targeted mode, played on Squared Island (Level_a, whose waves hold Enemy7, Boss4 and Boss5).
/// During play the game reads only the controller and pauses without one, so the controller
/// stand-in's virtual pad is plugged in (it stays idle; presses are handed to the screen on top).
/// </summary>
[Collection("game")]
public class EnemyAndTurretTests
{
    readonly GameFixture game;

    public EnemyAndTurretTests(GameFixture game)
    {
        this.game = game;
    }

    /// <summary>
    /// Drops one enemy as the wave manager's dropper does, at the current wave's first start and
    /// home, and returns it.
    /// </summary>
    static Enemy Drop(GameLogic logic, ActorTypeID kind)
    {
        GameplayScreen.currentLevel.gridStart = GameplayScreen.currentLevel.randomStartGridCoordForEachWaveEnemy[WaveManager.WaveCounter][0];
        GameplayScreen.currentLevel.gridHome = GameplayScreen.currentLevel.randomHomeGridCoordForEachWaveEnemy[WaveManager.WaveCounter][0];
        Assert.True(logic.waveManager.DropEnemy(kind));
        return logic.waveManager.WaveEnemy;
    }

    /// <summary>
    /// Selects a toolbox button as the right stick does (the red box slides there, then the
    /// button takes effect) and presses A on the island under the cursor.
    /// </summary>
    T Build<T>(GameplayScreen play, ScreenButtonsID button) where T : Turret
    {
        int built = play.gameLogic.turrets.OfType<T>().Count();
        play.GoToScreenButton(button);
        for (int i = 0; i < 120 && play.selectedActorTypeID != play.ScreenButtons[(int)button].ButtonActorTypeID; i++)
            game.Frames(1);
        game.Press(Buttons.A);
        Assert.Equal(built + 1, play.gameLogic.turrets.OfType<T>().Count());
        return play.gameLogic.turrets.OfType<T>().Last();
    }

    [Fact]
    public void Enemy7Enemy8Boss4AndBoss5AreDroppedAsTheirClassesWalkAndDie()
    {
        try
        {
            GameplayScreen play = game.StartIsland('a');
            GameLogic logic = play.gameLogic;
            Gun gun = Build<Gun>(play, ScreenButtonsID.Gun);
            var kinds = new[] { (ActorTypeID.Enemy7, typeof(StandardEnemy)), (ActorTypeID.Enemy8, typeof(DoubleHitEnemy)),
                                (ActorTypeID.Boss4, typeof(HeavyBossEnemy)), (ActorTypeID.Boss5, typeof(DaveyJonesBoss2)) };
            foreach (var (kind, type) in kinds)
            {
                Enemy enemy = Drop(logic, kind);
                Assert.IsType(type, enemy);
                Assert.Equal(kind.ToString().StartsWith("Boss"), enemy.isBoss);
                // (Enemy compares by the sort mode, so the lists are searched by reference.)
                Assert.Contains(logic.enemies, e => e == enemy);

                Vector2 start = enemy.actorPositionTopLeft;
                game.Frames(90);
                Assert.NotEqual(start, enemy.actorPositionTopLeft);

                int money = logic.bank.Money;
                enemy.ReceiveDamage(gun, 2 * enemy.actorAttr.actorStartHealth);
                Assert.True(enemy.Dead);
                Assert.Equal(money + enemy.actorAttr.actorRewardOnEnemyKill, logic.bank.Money);
                game.Frames(1);
                Assert.DoesNotContain(logic.enemies, e => e == enemy);
            }
        }
        finally
        {
            game.LeaveIsland();
        }
    }

    [Fact]
    public void AFuttockShroudFromTheToolboxBafflesEnemiesUpgradesAndKeepsItsTargeting()
    {
        try
        {
            GameplayScreen play = game.StartIsland('a');
            GameLogic logic = play.gameLogic;
            int money = logic.bank.Money;
            FuttockShroud shroud = Build<FuttockShroud>(play, ScreenButtonsID.FuttockShroud);
            Assert.Equal(money - Dashboard.futtockShroudActorAttr.actorCost - 4, logic.bank.Money);
            Assert.Single(logic.turrets.OfType<FuttockShroud>());
            Assert.Equal(0.5f, shroud.BafflePercentFreeze);
            Assert.Equal(new[] { 4f, 10f, 0.8f, 1.1f, 1f }, new[] { shroud.BaffleMinFreezeDuration, shroud.BaffleMaxFreezeDuration, shroud.BaffleMinSpeed, shroud.BaffleMaxSpeed, shroud.BaffleSpeedTime });

            // The first wave passes the cursor's start square: wait until the shroud's baffleball
            // has frozen or changed the speed of an enemy.
            Func<Enemy, bool> baffled = e => e.payloads.Any(p => p.isActive && p.type == PayloadType.baffle);
            for (int i = 0; i < 3000 && !logic.enemies.Cast<Enemy>().Any(baffled); i++)
                game.Frames(1);
            Assert.Contains(logic.enemies.Cast<Enemy>(), e => baffled(e));

            // The cursor is still on it: X selects it, X again upgrades it.
            game.Press(Buttons.X);
            game.Frames(60);
            Assert.Same(shroud, play.currSelTurret);
            money = logic.bank.Money;
            game.Press(Buttons.X);
            Assert.Equal(1, shroud.upgradeLevel);
            Assert.Equal(money - Dashboard.futtockShroudActorAttr.actorUpgradeCostToLevel[1], logic.bank.Money);
            Assert.Equal(new[] { 5f, 12f, 0.7f, 1.15f }, new[] { shroud.BaffleMinFreezeDuration, shroud.BaffleMaxFreezeDuration, shroud.BaffleMinSpeed, shroud.BaffleMaxSpeed });

            // Y puts it in the Hold; Y again brings it back down on the same square, upgraded.
            game.Press(Buttons.Y);
            Assert.DoesNotContain(logic.turrets, t => t == shroud);
            Assert.Same(shroud, TabPenTurrets.PickUpStack.Peek());
            game.Press(Buttons.Y);
            Assert.Contains(logic.turrets, t => t == shroud);
            Assert.Equal(12f, shroud.BaffleMaxFreezeDuration);

            // Its mode is fixed: choosing another one leaves it as it is.
            TargetMode mode = shroud.targetMode;
            shroud.targetModeHighLighted = TargetMode.enemy_least_targeted;
            play.processInput.XButtonSinglePress(shroud);
            Assert.True(shroud.FixedTargettingMode);
            Assert.Equal(mode, shroud.targetMode);
        }
        finally
        {
            game.LeaveIsland();
        }
    }

    /// <summary>
    /// One frame in which the pad is in state now, having been in state before.
    /// </summary>
    void Pad(GamePadState now, GamePadState before)
    {
        InputState input = new InputState(game.ScreenManager);
        input.CurrentGamePadStates[0] = now;
        input.LastGamePadStates[0] = before;
        input.ThumbstickRightIsActive = now.ThumbSticks.Right != Vector2.Zero;
        game.Top.HandleInput(input);
        game.Frames(1);
    }

    [Fact]
    public void LeastTargetedIsChosenOnItsTargetingRowAndAimsAtTheLeastTargetedEnemy()
    {
        try
        {
            GameplayScreen play = game.StartIsland('a');
            GameLogic logic = play.gameLogic;
            Gun gun = Build<Gun>(play, ScreenButtonsID.Gun);

            // The left trigger held opens the targeting rows at the gun's mode, the top row; the
            // right stick steps down four rows to Least Targeted, and X chooses it for the gun
            // once the double-press time is over.
            GamePadState trigger = new GamePadState(Vector2.Zero, Vector2.Zero, 1f, 0f, Buttons.LeftTrigger);
            GamePadState down = new GamePadState(Vector2.Zero, new Vector2(0, -1), 1f, 0f, Buttons.LeftTrigger | Buttons.RightThumbstickDown);
            GamePadState x = new GamePadState(Vector2.Zero, Vector2.Zero, 1f, 0f, Buttons.LeftTrigger | Buttons.X);
            Pad(trigger, new GamePadState());
            Assert.Same(gun, play.currSelTurret);
            Assert.IsType<SubTabTargeting0>(play.CurrButton);
            for (int i = 0; i < 4; i++)
            {
                Pad(down, trigger);
                Pad(trigger, down);
            }
            Assert.IsType<SubTabTargeting4>(play.CurrButton);
            Assert.Equal(TargetMode.enemy_least_targeted, gun.targetModeHighLighted);
            Pad(x, trigger);
            Pad(trigger, x);
            for (int i = 0; i < 120 && logic.doublePressTimer > 0; i++)
                game.Frames(1);
            game.Frames(1);
            Pad(new GamePadState(), trigger);
            Assert.Equal(TargetMode.enemy_least_targeted, gun.targetMode);
            Assert.IsType<SubTabTargeting4>(play.pointersToTargeting[(int)gun.targetMode]);

            // With every enemy in reach, one of them aimed at by more turrets than any other.
            Enemy aimedAt = Drop(logic, ActorTypeID.Enemy7);
            aimedAt.isTargetedCount = logic.enemies.Cast<Enemy>().Max(e => e.isTargetedCount) + 2;
            int least = logic.enemies.Cast<Enemy>().Min(e => e.isTargetedCount);
            gun.FireRange = 10000;
            gun.SetDelayForNewEnemyBatch = false;

            Enemy target = null;
            float range = 0;
            Vector2 face = Vector2.Zero;
            logic.targeting.AcquireATarget(gun, gun.targetMode, ref target, ref range, ref face);
            Assert.Equal(least + 1, target.isTargetedCount);
            Assert.NotSame(aimedAt, target);
            logic.targeting.AcquireATarget(gun, TargetMode.enemy_most_targeted, ref target, ref range, ref face);
            Assert.Same(aimedAt, target);
        }
        finally
        {
            game.LeaveIsland();
        }
    }
}
