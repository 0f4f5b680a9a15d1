/*
 * Each island test reaches an island through the menus of the shared GameFixture game, then feeds
 * hand-built pairs of current and last GamePadState straight into GameplayScreen.HandleInput,
 * running one frame after each pair. It then checks the grid characters, bank, turrets and toolbox
 * buttons that the island exposes, many of them static. Every test in IslandTests begins with
 * EnterIsland, which gets there from wherever the previous test left the game. IslandRuleTests
 * checks PathFinder, Bank, Pool and CollectCollection without an island. It shares the "game"
 * collection, so xUnit runs it one test at a time alongside the island tests and with the same
 * fixture.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using HornSwaggerRTS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

/// <summary>
/// An island entered as a player enters it (Play, then the island in the islands menu), then
/// played through GameplayScreen.HandleInput with the pad states a controller would give. No pad
/// is connected here, and during play the game pauses for a missing pad, so the tests keep
/// InputState.GameplayScreenActive off while frames run and hand their pad states to the island
/// themselves; the island reads only the pad of InputState.player (0).
/// </summary>
[Collection("game")]
public class IslandTests
{
    /// <summary>
    /// The one fixture of the collection, so the game, its screen stack and every static of
    /// GameplayScreen carry over from test to test and between both classes.
    /// </summary>
    readonly GameFixture game;

    /// <summary>
    /// xUnit passes in the collection's single GameFixture; nothing is reset here.
    /// </summary>
    public IslandTests(GameFixture game)
    {
        this.game = game;
    }

    /// <summary>
    /// From wherever the game is (the splashes, a menu or another island) to island number (in
    /// play order) by the main menu's Play and the islands menu.
    /// </summary>
    GameplayScreen EnterIsland(int number)
    {
        // Cleared before any frame runs, so the missing-pad pause described above cannot start
        // while a previous test's island is still running.
        InputState.GameplayScreenActive = false;
        // Entry 0 of the main menu is the one that leads to LevelsMenuScreen, which the WaitFor
        // below checks.
        game.Select(game.ToMainMenu(), 0);
        game.Press(Keys.Enter);
        LevelsMenuScreen islands = game.WaitFor<LevelsMenuScreen>();

        // The entry is selected directly instead of by cursor and Enter, so number is an index
        // into the islands menu's entries; the first test maps 2, 3 and 4 to Level_a, Level_g and
        // Level_i.
        GameFixture.Entries(islands)[number].OnSelectEntry();
        // Cleared again once the island is chosen, so the frames WaitFor runs through the loading
        // screen start with it off even if the choice set it.
        InputState.GameplayScreenActive = false;
        return game.WaitFor<GameplayScreen>();
    }

    /// <summary>
    /// One frame with the pad in state now, having been in state before the frame ahead.
    /// </summary>
    void Pad(GameplayScreen island, GamePadState now, GamePadState before)
    {
        // Giving both the current and the last state lets HandleInput tell a press (last up, now
        // down) from a hold or a release; game.Press fills only the current state.
        InputState input = new InputState(game.ScreenManager);
        input.CurrentGamePadStates[0] = now;
        input.LastGamePadStates[0] = before;
        // The stick flags follow the vectors, e.g. a left stick of (1, 0) sets
        // ThumbstickLeftIsActive, and Nothing clears both.
        input.ThumbstickLeftIsActive = now.ThumbSticks.Left != Vector2.Zero;
        input.ThumbstickRightIsActive = now.ThumbSticks.Right != Vector2.Zero;
        // The input goes to the island given, not to game.Top, and the frame after it lets the
        // island's Update act on what HandleInput set.
        island.HandleInput(input);
        game.Frames(1);
    }

    /// <summary>
    /// ORs the buttons into one mask, e.g. LeftTrigger and X give LeftTrigger | X; the left trigger
    /// also gets an analog value of 1, so both its bit and its value read as held.
    /// </summary>
    static GamePadState Held(params Buttons[] buttons)
    {
        // Starts with no bits, so Held() with no buttons has no buttons down.
        Buttons all = 0;
        foreach (Buttons button in buttons)
            all |= button;
        float leftTrigger = buttons.Contains(Buttons.LeftTrigger) ? 1f : 0f;
        return new GamePadState(Vector2.Zero, Vector2.Zero, leftTrigger, 0f, all);
    }

    /// <summary>
    /// The default state: no buttons, sticks and triggers at zero; used as "nothing held" on either
    /// side of a Pad call.
    /// </summary>
    static readonly GamePadState Nothing = new GamePadState();

    /// <summary>
    /// A button pressed for one frame and let go the next.
    /// </summary>
    void Press(GameplayScreen island, Buttons button)
    {
        // Two frames: held now after nothing (the press edge), then nothing now after held (the
        // release edge), so handlers that act on either edge both see it.
        Pad(island, Held(button), Nothing);
        Pad(island, Nothing, Held(button));
    }

    /// <summary>
    /// Puts the cursor on a square as the tutorial's script does, and has the toolbox button's
    /// choice take effect as a move of the right stick would.
    /// </summary>
    static void Cursor(GameplayScreen island, int x, int y)
    {
        // Sets the statics directly instead of walking the stick; the pixel position is derived
        // from the grid square, the relation the stick test checks.
        GameplayScreen.playerGridPosition = new GridCoord(x, y);
        GameplayScreen.playerPositionTopLeft = GameplayScreen.playerGridPosition.ToPixels_ForSimpleSpriteBatch_Left();
        // Both calls follow the move, so the next A, B, X or Y acts on the new square as the
        // summary above describes.
        island.updateSquareAttributeFlags(true);
        island.processInput.TurretAtPlayerPosition();
    }

    static char Square(int x, int y)
    {
        // The grid is indexed [x, y], column first, as Grid below builds it; the tests see ' ' for
        // open ground, 'B' for a base, 'G' for a marker and 'X' under a moved turret.
        return GameplayScreen.gameplayGrid[x, y];
    }

    [Fact]
    public void IslandsTwoThreeAndFourLoadWithTheirPiecesToolboxAndHud()
    {
        foreach (int number in new[] { 2, 3, 4 })
        {
            // Only the screen changes recorded after this point belong to this entry; ScreensSeen
            // adds a type only when the top screen's type changes.
            int seen = game.ScreensSeen.Count;
            GameplayScreen island = EnterIsland(number);

            List<System.Type> seenNow = game.ScreensSeen.Skip(seen).ToList();
            // Keeps what followed the last islands menu, e.g. MainMenu, LevelsMenu, Loading,
            // Gameplay gives LastIndexOf 1, so the skip of 2 leaves Loading, Gameplay.
            Assert.Equal(new[] { typeof(LoadingScreen), typeof(GameplayScreen) }, seenNow.Skip(seenNow.LastIndexOf(typeof(LevelsMenuScreen)) + 1));
            // Index number - 2 maps 2, 3 and 4 to the three level types in order.
            Assert.Equal(new[] { typeof(Level_a), typeof(Level_g), typeof(Level_i) }[number - 2], GameplayScreen.currentLevel.GetType());
            // The bank starts with the level's money field, which the next check breaks down.
            Assert.Equal(GameplayScreen.currentLevel.money, island.gameLogic.bank.Money);
            // The island's gold and the difficulty's bonus, added once.
            Assert.Equal(new[] { 230, 240, 250 }[number - 2] + GameplayScreen.currentLevel.DifficultyAdjust_Money(0), island.gameLogic.bank.Money);
            // Lives start at the shared Dashboard value, the same one the Bank test counts down
            // from.
            Assert.Equal(Dashboard.bankLives, island.gameLogic.bank.Lives);
            // One gentleman per home entry of the level, each already given a route.
            Assert.Equal(GameplayScreen.currentLevel.GentlemanHome.Count, island.gameLogic.gents.Count);
            Assert.All(island.gameLogic.gents.Cast<Gentleman>(), g => Assert.NotEmpty(g.wayPoints));
            // The toolbox starts on the pointer, with all twelve screen buttons, indices 0 to 11,
            // created.
            Assert.IsType<PointerButton>(island.CurrButton);
            Assert.All(Enumerable.Range(0, 12), i => Assert.NotNull(island.ScreenButtons[i]));
            Assert.IsType<TabSelected>(island.TabInDrawLoop);
        }

        // Island 3 has the old fort's foundations and two bases, two start and two home flags.
        GameplayScreen parrot = EnterIsland(3);
        Assert.Equal('P', Square(24, 19));
        Assert.Equal('B', Square(30, 24));
        // Counts as the loaded island sets them up; the building tests below add to these lists.
        Assert.Equal(6, parrot.gameLogic.baseTowers.Count);
        Assert.Equal(4, parrot.gameLogic.decorations.Count);
    }

    [Fact]
    public void LeftStickMovesTheCursorAndRightStickTheToolbox()
    {
        GameplayScreen island = EnterIsland(3);
        GridCoord start = GameplayScreen.playerGridPosition;

        // Left stick fully right with no button bits; held over twelve frames: one press, ten
        // holds, one release.
        GamePadState right = new GamePadState(new Vector2(1, 0), Vector2.Zero, 0f, 0f, 0);
        Pad(island, right, Nothing);
        for (int i = 0; i < 10; i++)
            Pad(island, right, right);
        Pad(island, Nothing, right);

        // The cursor moved right only, and its pixel position was kept in step with its grid
        // square.
        Assert.True(GameplayScreen.playerGridPosition.X > start.X);
        Assert.Equal(start.Y, GameplayScreen.playerGridPosition.Y);
        Assert.Equal(GameplayScreen.playerGridPosition.ToPixels_ForSimpleSpriteBatch_Left(), GameplayScreen.playerPositionTopLeft);

        // The right stick needs both its vector and the RightThumbstickRight bit; one step right
        // from the pointer lands on the small base button.
        GamePadState toolboxRight = new GamePadState(Vector2.Zero, new Vector2(1, 0), 0f, 0f, Buttons.RightThumbstickRight);
        Pad(island, toolboxRight, Nothing);
        Pad(island, Nothing, toolboxRight);

        Assert.IsType<SmallTowerButton>(island.CurrButton);
        Assert.Equal(ActorTypeID.baseTowerS, island.selectedActorTypeID);
        // The red box reaches it after the delay and its slide.
        game.Frames(30);
        // After the 30 frames the highlight has moved off the pointer onto the new button.
        Assert.True(island.CurrButton.IsButtonSelected);
        Assert.False(island.ScreenButtons[(int)ScreenButtonsID.Pointer].IsButtonSelected);
    }

    [Fact]
    public void ABuildsBasesAndEveryTurretOnFourBasesOrOnOpenGround()
    {
        GameplayScreen island = EnterIsland(3);
        // Sets the balance outright to 1000, so the costs below can be read off exactly; a small
        // base takes 1, leaving 999.
        island.gameLogic.bank.AdjustMoneyAbsolute(1000);

        island.GoToScreenButton(ScreenButtonsID.SmallTower);
        Cursor(island, 10, 20);
        Press(island, Buttons.A);
        Assert.Equal('B', Square(10, 20));
        Assert.Equal(999, island.gameLogic.bank.Money);

        ScreenButtonsID[] turretButtons =
        {
            ScreenButtonsID.Cannon, ScreenButtonsID.DoubleCannon, ScreenButtonsID.Gun, ScreenButtonsID.DoubleGun, ScreenButtonsID.Bunnacle,
            ScreenButtonsID.FuttockShroud, ScreenButtonsID.CrowsNest, ScreenButtonsID.Cutlass, ScreenButtonsID.JollyRoger,
        };
        for (int i = 0; i < turretButtons.Length; i++)
        {
            // Each turret gets two columns of its own: x runs 10, 12, ... 26 for the nine buttons,
            // and the 2x2 bases at x and x + 1 never overlap.
            int x = 10 + 2 * i;

            // A standard base, then the turret on its four bases.
            island.GoToScreenButton(ScreenButtonsID.StandardTower);
            Cursor(island, x, 24);
            int money = island.gameLogic.bank.Money;
            Press(island, Buttons.A);
            // A standard base costs 4 and fills the 2x2 block whose top-left is the cursor.
            Assert.Equal(money - 4, island.gameLogic.bank.Money);
            Assert.Equal(new[] { 'B', 'B', 'B', 'B' }, new[] { Square(x, 24), Square(x + 1, 24), Square(x, 25), Square(x + 1, 25) });

            island.GoToScreenButton(turretButtons[i]);
            money = island.gameLogic.bank.Money;
            Press(island, Buttons.A);
            // The cursor is still on the base, so A places the turret there and charges only the
            // turret's own cost.
            Turret onBases = (Turret)island.gameLogic.turrets.Last();
            Assert.Equal(island.selectedActorTypeID, onBases.actorTypeID);
            Assert.Equal(money - onBases.actorAttr.actorCost, island.gameLogic.bank.Money);
            // The square under the new turret is no longer a plain base.
            Assert.NotEqual('B', Square(x, 24));

            // The same turret on open ground brings its four bases with it.
            Cursor(island, x, 12);
            money = island.gameLogic.bank.Money;
            Press(island, Buttons.A);
            Turret onGround = (Turret)island.gameLogic.turrets.Last();
            Assert.NotSame(onBases, onGround);
            // Turret cost plus 4 for the bases, e.g. money 900 and cost 8 leave 888.
            Assert.Equal(money - onGround.actorAttr.actorCost - 4, island.gameLogic.bank.Money);
            // Counts base towers inside the 2x2 box from (x, 12) to (x + 1, 13).
            Assert.Equal(4, island.gameLogic.baseTowers.Count(b => b.actorGridPosition.X >= x && b.actorGridPosition.X <= x + 1
                                                                 && b.actorGridPosition.Y >= 12 && b.actorGridPosition.Y <= 13));
        }
        // Nine turret buttons, two turrets each.
        Assert.Equal(18, island.gameLogic.turrets.Count);
    }

    [Fact]
    public void ABaseThatWallsTheEnemyInIsRefused()
    {
        GameplayScreen island = EnterIsland(3);
        island.GoToScreenButton(ScreenButtonsID.StandardTower);

        // Standard bases round the north-east home cove; the last one would close it.
        foreach (GridCoord at in new[] { new GridCoord(39, 7), new GridCoord(39, 9), new GridCoord(39, 11), new GridCoord(41, 11), new GridCoord(43, 11) })
        {
            Cursor(island, at.X, at.Y);
            Press(island, Buttons.A);
            // None of the first five closes the cove, so each is built.
            Assert.False(island.CausedABlock);
            Assert.Equal('B', Square(at.X, at.Y));
        }

        int money = island.gameLogic.bank.Money;
        // This square completes the wall.
        Cursor(island, 45, 11);
        Press(island, Buttons.A);

        // Refused as a whole: the square stays open, no money is taken and every gentleman still
        // has a route.
        Assert.True(island.CausedABlock);
        Assert.Equal(' ', Square(45, 11));
        Assert.Equal(money, island.gameLogic.bank.Money);
        Assert.All(island.gameLogic.gents.Cast<Gentleman>(), g => Assert.NotEmpty(g.wayPoints));
    }

    [Fact]
    public void WithoutMoneyABaseBecomesAMarker()
    {
        GameplayScreen island = EnterIsland(3);
        island.GoToScreenButton(ScreenButtonsID.StandardTower);

        // Two gold against a base that takes 4: the top two squares are built for 1 each, 2 - 1 -
        // 1 = 0, and the bottom two become markers.
        island.gameLogic.bank.AdjustMoneyAbsolute(2);
        Cursor(island, 20, 13);
        Press(island, Buttons.A);

        Assert.Equal(0, island.gameLogic.bank.Money);
        Assert.Equal(new[] { 'B', 'B', 'G', 'G' }, new[] { Square(20, 13), Square(21, 13), Square(20, 14), Square(21, 14) });
        Assert.Equal(2, island.gameLogic.ghostTowers.Count);
    }

    [Fact]
    public void BSellsATurretThenItsBasesAndBHeldPicksUpAlongTheWay()
    {
        GameplayScreen island = EnterIsland(3);
        island.gameLogic.bank.AdjustMoneyAbsolute(100);
        island.GoToScreenButton(ScreenButtonsID.Gun);
        Cursor(island, 20, 13);
        Press(island, Buttons.A);
        // Gun 8 plus 4 for the bases it brings on open ground: 100 - 12 = 88.
        Assert.Equal(100 - 8 - 4, island.gameLogic.bank.Money);

        // The first B sells the turret and leaves its bases; the second sells the bases; money
        // back at 100 means both were refunded in full.
        Press(island, Buttons.B);
        Assert.Empty(island.gameLogic.turrets);
        Assert.Equal('B', Square(20, 13));
        Press(island, Buttons.B);
        Assert.Equal(' ', Square(20, 13));
        Assert.Equal(100, island.gameLogic.bank.Money);

        // Small bases in a row, then B held while the cursor walks along them.
        island.GoToScreenButton(ScreenButtonsID.SmallTower);
        for (int x = 20; x < 24; x++)
        {
            Cursor(island, x, 20);
            Press(island, Buttons.A);
        }
        // One square left of the row, so the first step right reaches 20.
        Cursor(island, 19, 20);
        GamePadState right = new GamePadState(new Vector2(1, 0), Vector2.Zero, 0f, 0f, Buttons.B);
        // B counts as already held in the last state, so moving with it held is a hold, not a new
        // press.
        Pad(island, right, Held(Buttons.B));
        // Walks until the cursor reaches column 22, at most 30 frames.
        for (int i = 0; i < 30 && GameplayScreen.playerGridPosition.X < 22; i++)
            Pad(island, right, right);
        Pad(island, Nothing, right);

        // The squares walked over are picked up and 23, beyond the stop, keeps its base.
        Assert.Equal(' ', Square(20, 20));
        Assert.Equal(' ', Square(21, 20));
        Assert.Equal('B', Square(23, 20));
    }

    [Fact]
    public void ACutlassSoldAfterTheQuickSellWindowUsesASellAndIsRefusedWithNoneLeft()
    {
        GameplayScreen island = EnterIsland(3);
        island.gameLogic.bank.AdjustMoneyAbsolute(1000);
        island.GoToScreenButton(ScreenButtonsID.Cutlass);
        Cursor(island, 20, 13);
        Press(island, Buttons.A);
        Cursor(island, 24, 13);
        Press(island, Buttons.A);
        Assert.Equal(2, island.gameLogic.turrets.OfType<Cutlass>().Count());
        // Set through reflection to one remaining sell, so the second sale has none left.
        typeof(GameplayScreen).GetField("sellsLeft", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(island, 1);
        // TimerForBasePickup seconds at 60 frames each, plus 30 frames, so both cutlasses are past
        // the quick-sell time.
        game.Frames(Dashboard.TimerForBasePickup * 60 + 30);

        // The cursor is still on (24, 13), so this sells the second cutlass and uses the one sell.
        Press(island, Buttons.B);
        Assert.Single(island.gameLogic.turrets);
        Cursor(island, 20, 13);
        // With no sells left, this B leaves the first cutlass standing.
        Press(island, Buttons.B);
        Assert.Single(island.gameLogic.turrets);
    }

    [Fact]
    public void YPutsATurretInTheHoldAndTakesItOutElsewhere()
    {
        GameplayScreen island = EnterIsland(3);
        island.GoToScreenButton(ScreenButtonsID.Gun);
        Cursor(island, 20, 13);
        Press(island, Buttons.A);
        Turret gun = (Turret)island.gameLogic.turrets.Single();

        // Y lifts the turret onto PickUpStack and leaves its bases behind as 'B'.
        Press(island, Buttons.Y);
        Assert.Same(gun, TabPenTurrets.PickUpStack.Peek());
        Assert.Same(gun, island.nextPenTurret);
        Assert.Equal('B', Square(20, 13));

        int money = island.gameLogic.bank.Money;
        Cursor(island, 24, 13);
        // The same turret object comes back out at the new square, and its bases there cost 4.
        Press(island, Buttons.Y);
        Assert.Empty(TabPenTurrets.PickUpStack);
        Assert.Equal(new GridCoord(24, 13), gun.actorGridPosition);
        Assert.Equal('X', Square(24, 13));
        Assert.Equal(money - 4, island.gameLogic.bank.Money);
    }

    [Fact]
    public void XSelectsATurretShowsStatusAndCostsAndUpgradesIt()
    {
        GameplayScreen island = EnterIsland(3);
        island.GoToScreenButton(ScreenButtonsID.Gun);
        Cursor(island, 20, 13);
        Press(island, Buttons.A);
        Turret gun = (Turret)island.gameLogic.turrets.Single();

        // X on a turret selects it and opens its status tab.
        Press(island, Buttons.X);
        Assert.IsType<SubTabStatus>(island.CurrButton);
        Assert.Same(gun, island.currSelTurret);
        Assert.True(island.turretIsSelected);

        GamePadState toolboxRight = new GamePadState(Vector2.Zero, new Vector2(1, 0), 0f, 0f, Buttons.RightThumbstickRight);
        Pad(island, toolboxRight, Nothing);
        Pad(island, Nothing, toolboxRight);
        Assert.IsType<SubTabCosts>(island.CurrButton);
        // The costs tab is both the current button and the tab being drawn.
        Assert.Same(island.CurrButton, island.TabInDrawLoop);

        int money = island.gameLogic.bank.Money;
        // The price of upgrade level 1, read before the press changes anything.
        int cost = gun.actorAttr.actorUpgradeCostToLevel[1];
        Press(island, Buttons.X);
        Assert.Equal(1, gun.upgradeLevel);
        Assert.Equal(money - cost, island.gameLogic.bank.Money);

        // A Crow's Nest hits at least as hard at every level it is bought up to.
        island.gameLogic.bank.AdjustMoneyAbsolute(1000);
        island.GoToScreenButton(ScreenButtonsID.CrowsNest);
        Cursor(island, 24, 13);
        Press(island, Buttons.A);
        Turret nest = (Turret)island.gameLogic.turrets.Last();
        Press(island, Buttons.X);
        // From status one step right to the costs tab, where X upgrades, as with the gun.
        Pad(island, toolboxRight, Nothing);
        Pad(island, Nothing, toolboxRight);
        for (int level = 1; level <= 3; level++)
        {
            // Damage before this level's upgrade, so each step is compared with the one before.
            float damage = nest.FireDamage;
            Press(island, Buttons.X);
            Assert.Equal(level, nest.upgradeLevel);
            Assert.True(nest.FireDamage >= damage);
        }
    }

    [Fact]
    public void LeftTriggerHeldStepsTheTargetingModesAndXAppliesOne()
    {
        GameplayScreen island = EnterIsland(3);
        island.GoToScreenButton(ScreenButtonsID.Gun);
        Cursor(island, 20, 13);
        Press(island, Buttons.A);
        Turret gun = (Turret)island.gameLogic.turrets.Single();
        // A new turret starts aimed at the enemy nearest home.
        Assert.Equal(TargetMode.enemy_nearest_home, gun.targetMode);

        GamePadState trigger = Held(Buttons.LeftTrigger);
        // The trigger's first frame opens targeting tab 0 and turns emergency mode on.
        Pad(island, trigger, Nothing);
        Assert.IsType<SubTabTargeting0>(island.CurrButton);
        Assert.True(island.isEmergencyModeOn);

        // The trigger stays held, value and bit, while the right stick steps down once.
        GamePadState down = new GamePadState(Vector2.Zero, new Vector2(0, -1), 1f, 0f, Buttons.LeftTrigger | Buttons.RightThumbstickDown);
        Pad(island, down, trigger);
        Pad(island, trigger, down);
        Assert.IsType<SubTabTargeting1>(island.CurrButton);
        // The step only highlights the next mode; the turret's mode is unchanged until X.
        Assert.Equal(TargetMode.enemy_furthest_home, gun.targetModeHighLighted);

        GamePadState x = Held(Buttons.LeftTrigger, Buttons.X);
        Pad(island, x, trigger);
        Pad(island, trigger, x);
        // A single press acts once the double-press time is over.
        game.Frames(20);
        // Letting the trigger go applies the chosen mode, leaves emergency mode and returns to the
        // projectile button.
        Pad(island, Nothing, trigger);

        Assert.Equal(TargetMode.enemy_furthest_home, gun.targetMode);
        Assert.False(island.isEmergencyModeOn);
        Assert.IsType<TurretProjectileButton>(island.CurrButton);
    }

    [Fact]
    public void DPadZoomsInAndOut()
    {
        GameplayScreen island = EnterIsland(3);

        // Holding DPadUp for 30 frames zooms all the way to 2.0; a tolerance of three decimals
        // allows float drift.
        Pad(island, Held(Buttons.DPadUp), Nothing);
        game.Frames(30);
        Pad(island, Nothing, Held(Buttons.DPadUp));
        Assert.Equal(2.0f, StaticHub.zoomLevel, 3);

        // A zoom let go when its pan is past the twelve steps of a drag; the cursor then pushed
        // on outside the view still drags the view to its new centre.
        Cursor(island, 40, 30);
        Pad(island, Held(Buttons.DPadUp), Nothing);
        // Waits, at most 60 frames, until the zoom's animation frame reaches 12 before letting go.
        for (int i = 0; i < 60 && ZoomManager.animationFrame < 12; i++)
            game.Frames(1);
        Pad(island, Nothing, Held(Buttons.DPadUp));
        Assert.Equal(12, ZoomManager.animationFrame);
        // Square (2, 2) lies outside the zoomed view centred near (40, 30).
        Cursor(island, 2, 2);
        GamePadState right = new GamePadState(new Vector2(1, 0), Vector2.Zero, 0f, 0f, new Buttons[0]);
        // Pushes right until the cursor leaves column 2, at most 60 frames.
        for (int i = 0; i < 60 && GameplayScreen.playerGridPosition.X == 2; i++)
            Pad(island, right, right);
        Pad(island, Nothing, right);
        game.Frames(12);
        // Twelve frames later the private zoomCenter has reached targetZoomCenter.
        Assert.Equal(ZoomManager.targetZoomCenter, typeof(ZoomManager).GetField("zoomCenter", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));

        Pad(island, Held(Buttons.DPadDown), Nothing);
        game.Frames(30);
        Pad(island, Nothing, Held(Buttons.DPadDown));
        Assert.Equal(1.0f, StaticHub.zoomLevel, 3);
    }

    [Fact]
    public void LeftShoulderTogglesTheMarkers()
    {
        GameplayScreen island = EnterIsland(3);
        // Markers are drawn when an island is entered; each LeftShoulder press flips the setting.
        Assert.True(island.GhostDraw);

        Press(island, Buttons.LeftShoulder);
        Assert.False(island.GhostDraw);
        Press(island, Buttons.LeftShoulder);
        Assert.True(island.GhostDraw);
    }

    [Fact]
    public void RightShoulderHeldShowsTheHelpOfTheCurrentButton()
    {
        GameplayScreen island = EnterIsland(3);

        // While RightShoulder is held the help tab is drawn, and the button it was opened from is
        // kept to return to.
        Pad(island, Held(Buttons.RightShoulder), Nothing);
        Assert.IsType<TabHelp>(island.TabInDrawLoop);
        Assert.Equal(ScreenButtonsID.Pointer, island.ScreenButtonsIDBeforeHelpViewed);
        game.Frames(1);
        Pad(island, Nothing, Held(Buttons.RightShoulder));
    }

    [Fact]
    public void StickClicksHoldFire()
    {
        GameplayScreen island = EnterIsland(3);
        island.GoToScreenButton(ScreenButtonsID.Gun);
        Cursor(island, 20, 13);
        Press(island, Buttons.A);
        Turret gun = (Turret)island.gameLogic.turrets.Single();

        // Holding a left stick click stops the turret under the cursor from firing; letting go
        // resumes it.
        Pad(island, Held(Buttons.LeftStick), Nothing);
        Assert.True(gun.StopFiring());
        Pad(island, Nothing, Held(Buttons.LeftStick));
        Assert.False(gun.StopFiring());

        // The right stick click does the same for the whole island's firing.
        Pad(island, Held(Buttons.RightStick), Nothing);
        Assert.True(island.isAllExperienceFiringStop);
        Pad(island, Nothing, Held(Buttons.RightStick));
        Assert.False(island.isAllExperienceFiringStop);
    }
}

/// <summary>
/// The rules the island rests on, without an island: route finding, the bank, the pool and the
/// collections that put off removals.
/// </summary>
[Collection("game")]
public class IslandRuleTests
{
    /// <summary>
    /// Runs once, before the first test in this class, so the table CreateMazeSquareDictionary
    /// fills exists before PathFinder is used without a loaded island.
    /// </summary>
    static IslandRuleTests()
    {
        new Level_g(null).CreateMazeSquareDictionary();
    }

    static char[,] Grid(params string[] rows)
    {
        // Sized [width, height] with x first, one string per row, e.g. six rows of seven
        // characters give [7, 6], matching the routeGrid sizes the tests pass.
        char[,] grid = new char[rows[0].Length, rows.Length];
        for (int y = 0; y < rows.Length; y++)
            for (int x = 0; x < rows[0].Length; x++)
                grid[x, y] = rows[y][x];
        return grid;
    }

    static List<GridCoord> Route(char[,] grid, GridCoord start, GridCoord home, int[,] routeGrid)
    {
        // A fresh PathFinder sized to the grid for each call, initialised before its first
        // FindRoute.
        PathFinder pathFinder = new PathFinder(grid.GetLength(0), grid.GetLength(1));
        pathFinder.Initialise();
        List<GridCoord> wayPoints = new List<GridCoord>();
        // The route goes into wayPoints: the start first and the home last, as the next test's
        // expected list shows.
        pathFinder.FindRoute(start, home, grid, routeGrid, wayPoints);
        return wayPoints;
    }

    [Fact]
    public void TheRouteIsTheShortestWayRoundTheBasesAndMarksEachSquare()
    {
        char[,] grid = Grid(
            "       ",
            " BBBBB ",
            " B   B ",
            " B   B ",
            " BB BB ",
            "       ");
        int[,] routeGrid = new int[7, 6];

        List<GridCoord> route = Route(grid, new GridCoord(0, 3), new GridCoord(3, 2), routeGrid);

        // Into the walled yard by its gate at the bottom: no diagonal step may squeeze past the
        // corner of a base, so the way round the outside is eight straight steps.
        Assert.Equal(new[]
        {
            new GridCoord(0, 3), new GridCoord(0, 4), new GridCoord(0, 5), new GridCoord(1, 5), new GridCoord(2, 5),
            new GridCoord(3, 5), new GridCoord(3, 4), new GridCoord(3, 3), new GridCoord(3, 2),
        }, route);
        // routeGrid holds each waypoint's step number, 1 to 8 here; the start square is not
        // checked.
        for (int i = 1; i < route.Count; i++)
            Assert.Equal(i, routeGrid[route[i].X, route[i].Y]);
        // A square beside the route keeps 0.
        Assert.Equal(0, routeGrid[4, 5]);
    }

    [Fact]
    public void AnExpensiveSquareIsWalkedRoundWhenThereIsACheaperWay()
    {
        char[,] grid = Grid(
            "   ",
            "B^B",
            "   ");
        // Only three columns with bases either side, so the route must cross '^': (1, 0), (1, 1),
        // (1, 2).
        List<GridCoord> through = Route(grid, new GridCoord(1, 0), new GridCoord(1, 2), new int[3, 3]);
        Assert.Equal(3, through.Count);

        // A fourth, open column gives a way round through (3, 1), which is taken instead of the
        // '^' square.
        grid = Grid(
            "    ",
            "B^B ",
            "    ");
        List<GridCoord> round = Route(grid, new GridCoord(1, 0), new GridCoord(1, 2), new int[4, 3]);
        Assert.DoesNotContain(new GridCoord(1, 1), round);
        Assert.Contains(new GridCoord(3, 1), round);
    }

    [Fact]
    public void AWalledInHomeHasNoRouteAndTheMapCostsSaySo()
    {
        char[,] grid = Grid(
            "  B  ",
            "  B  ",
            "  B  ");
        int[,] routeGrid = new int[5, 3];
        // A leftover value, so the next check shows routeGrid cleared even when no route is found.
        routeGrid[1, 1] = 7;

        Assert.Empty(Route(grid, new GridCoord(0, 1), new GridCoord(4, 1), routeGrid));
        Assert.All(routeGrid.Cast<int>(), value => Assert.Equal(0, value));

        // The static grid is swapped in for GetMapCost and put back in finally, because the other
        // tests share it.
        char[,] playing = GameplayScreen.gameplayGrid;
        try
        {
            GameplayScreen.gameplayGrid = grid;
            // A base square costs -1, open ground 1, and a square past the 5-wide grid -1.
            Assert.Equal(-1, PathFinder.GetMapCost(new GridCoord(2, 0)));
            Assert.Equal(1, PathFinder.GetMapCost(new GridCoord(0, 0)));
            Assert.Equal(-1, PathFinder.GetMapCost(new GridCoord(5, 0)));
        }
        finally
        {
            GameplayScreen.gameplayGrid = playing;
        }
    }

    [Fact]
    public void TheBankKeepsMoneyLivesAndAScoreThatFavoursEarlyKills()
    {
        Bank bank = new Bank(null);
        bank.AdjustMoneyAbsolute(230);
        bank.AdjustMoney(-30);
        bank.AdjustLives(-1);
        Assert.Equal(200, bank.Money);
        Assert.Equal(Dashboard.bankLives - 1, bank.Lives);

        // The same 40 with its second and third arguments swapped adds 20 the first time and 10
        // the second; the call with true adds 150, taking the score to 180.
        bank.AdjustScore(false, 40, 40, 0);
        Assert.Equal(20, bank.Score);
        bank.AdjustScore(false, 40, 0, 40);
        Assert.Equal(30, bank.Score);
        bank.AdjustScore(true, 40, 20, 20);
        Assert.Equal(180, bank.Score);
    }

    [Fact]
    public void ThePoolHandsOutItsSparesThenNewOnesAndTakesThemBack()
    {
        // Built with one spare: the first Fetch hands that out and the second makes a new list.
        Pool<List<int>> pool = new Pool<List<int>>(1);
        List<int> spare = pool.Fetch();
        List<int> extra = pool.Fetch();
        Assert.NotSame(spare, extra);

        // A returned item is handed out again on the next Fetch.
        pool.Return(extra);
        Assert.Same(extra, pool.Fetch());
    }

    [Fact]
    public void RemovalsWaitInGarbageUntilCollect()
    {
        CollectCollection<string> items = new CollectCollection<string>(null) { "a", "b", "c" };

        // Adding to Garbage inside the foreach leaves the collection itself untouched, so the loop
        // runs on and Count stays 3.
        foreach (string item in items)
            if (item != "b")
                items.Garbage.Add(item);
        Assert.Equal(3, items.Count);

        // Collect removes what Garbage holds, leaving only "b", and empties Garbage.
        items.Collect();
        Assert.Equal(new[] { "b" }, items);
        Assert.Empty(items.Garbage);
    }
}
