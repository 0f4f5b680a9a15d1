using System;
using System.IO;
using System.Linq;
using System.Reflection;
using HornSwaggerRTS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

/// <summary>
/// An island played to its end. Start and the waves, bullets, kills, lives, treasures,
/// winning and losing, played on Squared Island (Level_a, whose first wave passes the cursor's
/// start square) and, for its buried treasure, Pirate Island (Level_i). During play the game
/// reads only the controller and pauses without one, so GameFixture.OpenIsland plugs in the
/// controller stand-in's virtual pad; presses are handed to the screen on top.
/// </summary>
[Collection("game")]
public class PlayTests
{
    readonly GameFixture game;

    public PlayTests(GameFixture game)
    {
        this.game = game;
    }

    #region Helpers

    GameFileManager Files
    {
        get { return (GameFileManager)Game1.GameServices.GetService(typeof(GameFileManager)); }
    }

    /// <summary>
    /// Drops one enemy of the current wave's kind as the wave manager's dropper does, from start
    /// to the current wave's first home.
    /// </summary>
    static Enemy Drop(GameLogic logic, GridCoord start)
    {
        GameplayScreen.currentLevel.gridStart = start;
        GameplayScreen.currentLevel.gridHome = GameplayScreen.currentLevel.randomHomeGridCoordForEachWaveEnemy[WaveManager.WaveCounter][0];
        Assert.True(logic.waveManager.DropEnemy(GameplayScreen.currentLevel.waveAttrs[WaveManager.WaveCounter].waveEnemyType));
        return logic.waveManager.WaveEnemy;
    }

    /// <summary>
    /// Every square of the routes the current wave's enemies take, as the path finder finds them.
    /// </summary>
    static System.Collections.Generic.List<GridCoord> Routes(GameLogic logic)
    {
        var squares = new System.Collections.Generic.List<GridCoord>();
        GridCoord[] starts = GameplayScreen.currentLevel.randomStartGridCoordForEachWaveEnemy[WaveManager.WaveCounter];
        GridCoord[] homes = GameplayScreen.currentLevel.randomHomeGridCoordForEachWaveEnemy[WaveManager.WaveCounter];
        for (int i = 0; i < starts.Length; i++)
        {
            var route = new System.Collections.Generic.List<GridCoord>();
            logic.pathFinder.FindRoute(starts[i], homes[i], GameplayScreen.gameplayGrid, new int[Dashboard.baseTowerNumberX, Dashboard.baseTowerNumberX], route);
            squares.AddRange(route);
        }
        return squares;
    }

    /// <summary>
    /// The first enemy of the wave, once the wave manager has dropped it.
    /// </summary>
    Enemy FirstEnemy(GameLogic logic)
    {
        for (int i = 0; i < 120 && logic.enemies.Count == 0; i++)
            game.Frames(1);
        return logic.enemies.Cast<Enemy>().First();
    }

    /// <summary>
    /// Selects a toolbox button as the right stick does and presses A on the island under the
    /// cursor.
    /// </summary>
    T Build<T>(GameplayScreen play, ScreenButtonsID button) where T : Turret
    {
        play.GoToScreenButton(button);
        for (int i = 0; i < 120 && play.selectedActorTypeID != play.ScreenButtons[(int)button].ButtonActorTypeID; i++)
            game.Frames(1);
        game.Press(Buttons.A);
        return play.gameLogic.turrets.OfType<T>().Last();
    }

    static int Stocked<T>(Pool<T> pool) where T : new()
    {
        return ((System.Collections.Generic.Stack<T>)typeof(Pool<T>).GetField("items", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pool)).Count;
    }

    static string Message(PopupScreen popup)
    {
        return (string)typeof(PopupScreen).GetField("message", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(popup);
    }

    #endregion

    #region Jobs

    [Fact]
    public void StartPressedOnceStartsTheIslandWhenTheDoublePressTimeRunsOut()
    {
        try
        {
            GameplayScreen play = game.OpenIsland('a');
            Assert.False(GameplayScreen.GameStarted);
            Assert.Empty(play.gameLogic.enemies);
            // The pools are stocked with the island's numbers.
            Assert.Equal(GameplayScreen.currentLevel.FreeBooterPoolNumber, Stocked(play.gameLogic.PoolFreeBooter));
            Assert.Equal(GameplayScreen.currentLevel.BulletPoolNumber, Stocked(play.gameLogic.PoolBullet));

            game.Press(Buttons.Start);
            Assert.False(GameplayScreen.GameStarted);
            Assert.True(play.allowSingleStartPress);

            game.Frames((int)(Dashboard.DoubleAPressTimer * 60) + 2);
            Assert.True(GameplayScreen.GameStarted);
            Assert.False(GameplayScreen.GamePaused);
            Assert.False(play.allowSingleStartPress);
            Assert.Equal(0, WaveManager.WaveCounter);
        }
        finally
        {
            game.LeaveIsland();
        }
    }

    [Fact]
    public void TheFirstWaveDropsItsFirstGroupAndTheEnemiesWalkTheirRouteHome()
    {
        try
        {
            GameplayScreen play = game.StartIsland('a');
            GameLogic logic = play.gameLogic;
            WaveAttribute wave = GameplayScreen.currentLevel.waveAttrs[0];

            Enemy enemy = FirstEnemy(logic);
            Assert.Equal(wave.waveGroup, logic.enemies.Count);
            Assert.Equal(wave.waveEnemyStartHealth, enemy.actorAttr.actorStartHealth);
            Assert.NotEmpty(enemy.wayPoints);
            Assert.Equal(enemy.actorGridPositionHome, enemy.wayPoints.Last());

            Vector2 start = enemy.actorPositionTopLeft;
            int remaining = enemy.remainingWayPoints;
            game.Frames(60);
            Assert.NotEqual(start, enemy.actorPositionTopLeft);
            Assert.True(enemy.remainingWayPoints < remaining);
        }
        finally
        {
            game.LeaveIsland();
        }
    }

    [Fact]
    public void AGunShootsAnEnemyDeadForItsMoneyScoreAndExperience()
    {
        try
        {
            GameplayScreen play = game.StartIsland('a');
            GameLogic logic = play.gameLogic;
            Gun gun = Build<Gun>(play, ScreenButtonsID.Gun);

            // An enemy on one of the first wave's routes, on the square nearest the gun, one hit
            // from death; the gun aims at the weakest, and the wave's first group is sunk so that
            // nothing else is in its reach.
            gun.targetMode = TargetMode.enemy_least_health;
            FirstEnemy(logic);
            foreach (Enemy other in logic.enemies.Cast<Enemy>().ToList())
                other.DieTreasure();
            GridCoord nearGun = Routes(logic).OrderBy(w => Vector2.Distance(w.ToPixels_Center_18Pixel(), gun.actorPositionCenter)).First();
            Enemy enemy = Drop(logic, nearGun);
            enemy.ReceiveDamage(gun, enemy.actorAttr.actorStartHealth - 1);
            Assert.False(enemy.Dead);

            int money = logic.bank.Money;
            int score = logic.bank.Score;
            // The gun's bullets are its only way to hit, and its experience comes only from kills.
            for (int i = 0; i < 300 && !enemy.Dead; i++)
                game.Frames(1);
            Assert.True(enemy.Dead);
            Assert.True(logic.bank.Money >= money + enemy.actorAttr.actorRewardOnEnemyKill);
            Assert.True(logic.bank.Score > score);
            Assert.True(gun.accumulativeExperience > 0);
            game.Frames(1);
            Assert.DoesNotContain(enemy, logic.enemies);
        }
        finally
        {
            game.LeaveIsland();
        }
    }

    [Fact]
    public void AnEnemyReachingHomeCostsALifeAndPaysNothing()
    {
        try
        {
            GameplayScreen play = game.StartIsland('a');
            GameLogic logic = play.gameLogic;
            Enemy walker = FirstEnemy(logic);
            Enemy enemy = Drop(logic, walker.wayPoints[walker.wayPoints.Count - 2]);

            int lives = logic.bank.Lives;
            int money = logic.bank.Money;
            for (int i = 0; i < 300 && !enemy.Dead; i++)
                game.Frames(1);
            Assert.True(enemy.Dead);
            Assert.Equal(lives - 1, logic.bank.Lives);
            Assert.Equal(money, logic.bank.Money);
            Assert.IsType<GameplayScreen>(game.Top);
        }
        finally
        {
            game.LeaveIsland();
        }
    }

    [Fact]
    public void AnEnemyOnABuriedTreasurePaysItOutAndTheTreasureIsGone()
    {
        try
        {
            // Level_i's first treasure is a Jolly Roger and 50 gold.
            GameplayScreen play = game.StartIsland('i');
            GameLogic logic = play.gameLogic;
            Treasure treasure = GameplayScreen.currentLevel.treasures.First();
            Assert.Equal(TreasureType.JollyRogerAndMoney, treasure.treasureType);
            int money = logic.bank.Money;
            int held = TabPenTurrets.PickUpStack.Count;

            Drop(logic, treasure.location);
            Assert.DoesNotContain(treasure, GameplayScreen.currentLevel.treasures);
            Assert.Equal(money + treasure.treasureAmount, logic.bank.Money);
            Assert.Equal(held + 1, TabPenTurrets.PickUpStack.Count);
            Assert.IsType<JollyRoger>(TabPenTurrets.PickUpStack.Peek());
            game.Frames(1);
            Assert.Same(TabPenTurrets.PickUpStack.Peek(), play.nextPenTurret);
        }
        finally
        {
            game.LeaveIsland();
        }
    }

    [Fact]
    public void ClearingTheLastWaveCompletesTheIslandAndSavesIt()
    {
        HighScoreData data = Files.HighScoreData;
        LevelPlayStatus[] status = (LevelPlayStatus[])data.Status.Clone();
        int[] scores = (int[])data.Score.Clone();
        try
        {
            GameplayScreen play = game.StartIsland('a');
            GameLogic logic = play.gameLogic;
            Gun gun = Build<Gun>(play, ScreenButtonsID.Gun);

            // The other islands of the first group are already completed. Straight to the last
            // wave, fast deployed, each enemy shot as it lands.
            data.Status[0] = data.Status[2] = data.Status[3] = LevelPlayStatus.completed;
            WaveManager.WaveCounter = GameplayScreen.currentLevel.waveCounterMaximum - 1;
            logic.waveManager.StartNextWave();
            logic.waveManager.dropWave = true;
            for (int i = 0; i < 600 && !(game.Top is LevelCompleteScreen); i++)
            {
                foreach (Enemy enemy in logic.enemies.Cast<Enemy>().Where(e => !e.Dead).ToList())
                    enemy.ReceiveDamage(gun, enemy.actorAttr.actorStartHealth);
                game.Frames(1);
            }
            LevelCompleteScreen complete = game.WaitFor<LevelCompleteScreen>();
            Assert.Contains("Island 2 is Complete!", Message(complete));
            Assert.True(GameplayScreen.GamePaused);
            Assert.True(logic.bank.Score > 0);

            Assert.Equal(LevelPlayStatus.completed, data.Status[1]);
            Assert.Equal(logic.bank.Score, data.Score[1]);
            Assert.Equal(new[] { LevelPlayStatus.unlocked, LevelPlayStatus.unlocked, LevelPlayStatus.unlocked, LevelPlayStatus.unlocked, LevelPlayStatus.locked },
                         data.Status.Skip(4).Take(5));
            string saved = File.ReadAllText(Path.Combine(game.SaveDir, "HornSwaggleV2", "highscores.xml"));
            Assert.Contains("<LevelPlayStatus>completed</LevelPlayStatus>", saved);
            Assert.Contains("<int>" + logic.bank.Score + "</int>", saved);

            // Back on the islands menu, which tells of the next group opened.
            game.Press(Keys.Enter);
            game.WaitFor<LevelOpenedScreen>();
            game.Press(Keys.Enter);
            LevelsMenuScreen islands = game.WaitFor<LevelsMenuScreen>();
            MenuEntry entry = GameFixture.Entries(islands).First(e => e.levelInternal == 'a');
            Assert.Equal(LevelPlayStatus.completed, typeof(MenuEntry).GetField("levelPlayStatus", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(entry));
            Assert.Equal(logic.bank.Score, typeof(MenuEntry).GetField("highScore", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(entry));
            Assert.False(GameplayScreen.GamePaused);
            Assert.False(GameplayScreen.GameStarted);
            Assert.False(InputState.GameplayScreenActive);
        }
        finally
        {
            game.LeaveIsland();
            status.CopyTo(data.Status, 0);
            scores.CopyTo(data.Score, 0);
            typeof(GameFileManager).GetMethod("SaveHighScores", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Files, null);
        }
    }

    [Fact]
    public void LosingTheLastLifeStopsTheIslandAndTheFailScreenGivesItsClue()
    {
        LevelPlayStatus[] status = (LevelPlayStatus[])Files.HighScoreData.Status.Clone();
        try
        {
            GameplayScreen play = game.StartIsland('a');
            GameLogic logic = play.gameLogic;
            logic.bank.AdjustLives(-logic.bank.Lives);
            Enemy walker = FirstEnemy(logic);
            Drop(logic, walker.wayPoints[walker.wayPoints.Count - 2]);

            for (int i = 0; i < 300 && !(game.Top is LevelFailedScreen); i++)
                game.Frames(1);
            LevelFailedScreen failed = game.WaitFor<LevelFailedScreen>();
            Assert.Equal(-1, logic.bank.Lives);
            Assert.Contains(GameplayScreen.currentLevel.clueOnFail[0], Message(failed));
            Assert.Contains(GameplayScreen.currentLevel.clueOnFail[1], Message(failed));
            Assert.True(GameplayScreen.GamePaused);
            Assert.Single(game.ScreenManager.GetScreens().OfType<LevelFailedScreen>());

            // The island stands still under the screen.
            Vector2 position = walker.actorPositionTopLeft;
            game.Frames(10);
            Assert.Equal(position, walker.actorPositionTopLeft);
            Assert.Single(game.ScreenManager.GetScreens().OfType<LevelFailedScreen>());

            game.Press(Keys.Enter);
            game.WaitFor<LevelsMenuScreen>();
            Assert.False(GameplayScreen.GamePaused);
            Assert.False(GameplayScreen.GameStarted);
            Assert.Equal(status, Files.HighScoreData.Status);
        }
        finally
        {
            game.LeaveIsland();
        }
    }

    #endregion

    #region Rules

    [Fact]
    public void AWaveRunsForItsDurationDroppingAGroupEachSpawnPeriodAndFastDeployHurriesIt()
    {
        try
        {
            GameplayScreen play = game.StartIsland('a');
            GameLogic logic = play.gameLogic;
            WaveManager waves = logic.waveManager;
            WaveAttribute wave = GameplayScreen.currentLevel.waveAttrs[0];
            FirstEnemy(logic);
            int dropped = logic.enemies.Count;

            // No group before the spawn period is over, then one group.
            waves.Update(wave.waveSpawnPeriod / 2);
            Assert.Equal(dropped, logic.enemies.Count);
            waves.Update(wave.waveSpawnPeriod / 2);
            Assert.Equal(dropped + wave.waveGroup, logic.enemies.Count);

            // The next wave starts once the wave's duration has passed.
            waves.Update(wave.waveDuration);
            Assert.Equal(1, WaveManager.WaveCounter);

            // Start with right on the D-pad while the wave deploys drops it fast: groups every
            // Dashboard.spawnPeriodElapsedTime_Drop until all have landed.
            game.Press(Buttons.Start);
            InputState input = new InputState(game.ScreenManager);
            input.LastGamePadStates[0] = new GamePadState(Vector2.Zero, Vector2.Zero, 0, 0, Buttons.Start);
            input.CurrentGamePadStates[0] = new GamePadState(Vector2.Zero, Vector2.Zero, 0, 0, Buttons.Start | Buttons.DPadRight);
            play.HandleInput(input);
            Assert.True(waves.dropWave);
            WaveAttribute next = GameplayScreen.currentLevel.waveAttrs[1];
            int groups = (next.waveNumberOfEnemies + next.waveGroup - 1) / next.waveGroup;
            for (int i = 0; i < groups; i++)
                waves.Update(Dashboard.spawnPeriodElapsedTime_Drop);
            Assert.False(waves.dropWave);
            Assert.True(waves.AllEnemiesHaveSpawned);
            Assert.Equal(1, WaveManager.WaveCounter);

            // Once the wave is down, a double Start begins the next one at once.
            game.Frames(20);
            game.Press(Buttons.Start);
            game.Press(Buttons.Start);
            Assert.Equal(2, WaveManager.WaveCounter);
        }
        finally
        {
            game.LeaveIsland();
        }
    }

    [Fact]
    public void DamageWearsAnEnemyDownAndOnlyTheHitThatReachesItsHealthKillsItOnce()
    {
        try
        {
            GameplayScreen play = game.StartIsland('a');
            GameLogic logic = play.gameLogic;
            Gun gun = Build<Gun>(play, ScreenButtonsID.Gun);
            Enemy enemy = FirstEnemy(logic);
            int health = enemy.actorAttr.actorStartHealth;
            int money = logic.bank.Money;
            int score = logic.bank.Score;

            enemy.ReceiveDamage(gun, health / 2);
            Assert.False(enemy.Dead);
            Assert.Equal(health - health / 2, enemy.hitPointsRemaining);
            Assert.True(enemy.HealthBar.X > 0);
            Assert.Equal(money, logic.bank.Money);

            enemy.ReceiveDamage(gun, health - health / 2);
            Assert.True(enemy.Dead);
            Assert.Equal(money + enemy.actorAttr.actorRewardOnEnemyKill, logic.bank.Money);
            Assert.True(logic.bank.Score > score);

            // Hits on the dead pay nothing more.
            score = logic.bank.Score;
            enemy.ReceiveDamage(gun, health);
            Assert.Equal(money + enemy.actorAttr.actorRewardOnEnemyKill, logic.bank.Money);
            Assert.Equal(score, logic.bank.Score);
        }
        finally
        {
            game.LeaveIsland();
        }
    }

    [Fact]
    public void EachKindOfTreasurePaysOutItsOwnReward()
    {
        try
        {
            GameplayScreen play = game.StartIsland('a');
            GameLogic logic = play.gameLogic;
            GridCoord square = new GridCoord(20, 20);
            Func<TreasureType, int, Treasure> treasure = (type, amount) =>
                new Treasure(play) { location = square, treasureType = type, treasureAmount = amount };

            int money = logic.bank.Money;
            treasure(TreasureType.Money, 7).Found();
            Assert.Equal(money + 7, logic.bank.Money);

            int lives = logic.bank.Lives;
            treasure(TreasureType.Lives, 5).Found();
            Assert.Equal(lives + 5, logic.bank.Lives);

            int held = TabPenTurrets.PickUpStack.Count;
            treasure(TreasureType.Cutlass, 1).Found();
            Assert.IsType<Cutlass>(TabPenTurrets.PickUpStack.Peek());
            treasure(TreasureType.CrowsNest, 2).Found();
            Assert.Equal(held + 3, TabPenTurrets.PickUpStack.Count);
            Assert.IsType<CrowsNest>(TabPenTurrets.PickUpStack.Peek());
            money = logic.bank.Money;
            treasure(TreasureType.JollyRogerAndMoney, 50).Found();
            Assert.IsType<JollyRoger>(TabPenTurrets.PickUpStack.Peek());
            Assert.Equal(money + 50, logic.bank.Money);

            // Enemy-die kills that many of the living enemies, each paid as a kill.
            FirstEnemy(logic);
            logic.waveManager.Update(GameplayScreen.currentLevel.waveAttrs[0].waveSpawnPeriod);
            Enemy[] living = logic.enemies.Cast<Enemy>().Where(e => !e.Dead).ToArray();
            Assert.True(living.Length >= 3);
            money = logic.bank.Money;
            treasure(TreasureType.EnemyDie, 2).Found();
            Assert.Equal(2, living.Count(e => e.Dead));
            Assert.Equal(money + living.Where(e => e.Dead).Sum(e => e.actorAttr.actorRewardOnEnemyKill), logic.bank.Money);
        }
        finally
        {
            game.LeaveIsland();
        }
    }

    [Fact]
    public void TheIslandIsWonOnlyWhenTheLastWaveIsDownAndClearWithLivesLeftAndLostBelowNoLives()
    {
        try
        {
            GameplayScreen play = game.StartIsland('a');
            GameLogic logic = play.gameLogic;
            WaveManager waves = logic.waveManager;
            FirstEnemy(logic);
            foreach (Enemy enemy in logic.enemies.Cast<Enemy>().ToList())
                enemy.DieTreasure();
            game.Frames(1);
            Assert.Empty(logic.enemies);

            // The field is clear, but waves are still to come.
            waves.AllEnemiesHaveSpawned = true;
            waves.Update(0);
            Assert.IsType<GameplayScreen>(game.Top);

            // The last wave, all down and cleared, with no lives to spare: still a win.
            WaveManager.WaveCounter = GameplayScreen.currentLevel.waveCounterMaximum;
            logic.bank.AdjustLives(-logic.bank.Lives);
            Assert.Equal(0, logic.bank.Lives);
            Score_Untouched(() =>
            {
                waves.Update(0);
                Assert.IsType<LevelCompleteScreen>(game.Top);
                game.ScreenManager.RemoveScreen(game.Top);
            });

            // One life fewer is a loss, even with the field clear.
            GameplayScreen.GamePaused = false;
            logic.bank.AdjustLives(-1);
            waves.Update(0);
            Assert.IsType<LevelFailedScreen>(game.Top);
            Assert.True(GameplayScreen.GamePaused);
        }
        finally
        {
            game.LeaveIsland();
        }
    }

    /// <summary>
    /// Runs body with a stored score for Squared Island that no new score beats, so a win there saves
    /// nothing, and puts the progress back afterwards.
    /// </summary>
    void Score_Untouched(Action body)
    {
        HighScoreData data = Files.HighScoreData;
        LevelPlayStatus[] status = (LevelPlayStatus[])data.Status.Clone();
        int[] scores = (int[])data.Score.Clone();
        try
        {
            data.Score[1] = int.MaxValue;
            body();
        }
        finally
        {
            status.CopyTo(data.Status, 0);
            scores.CopyTo(data.Score, 0);
        }
    }

    #endregion
}
