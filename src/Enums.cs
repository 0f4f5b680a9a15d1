namespace HornSwaggerRTS
{
    public enum ActorTypeID
    {
        Boss1,
        Boss2,
        Boss3,
        Boss4,
        Boss5,
        Boss6,
        Boss7,
        Boss8,
        Enemy1,
        Enemy2,
        Enemy3,
        Enemy4,
        Enemy5,
        Enemy6,
        Enemy7,
        Enemy8,
        /// <summary>
        /// The lower-case members follow the Boss and Enemy blocks in ordinal name order. A member
        /// inserted among them by name shifts the value of every later member.
        /// </summary>
        baffleball,
        ball,
        baseTowerGhost,
        baseTowerL,
        baseTowerLAllFourMustDrop,
        baseTowerS,
        blank,
        blankTurret,
        bullet,
        bunnacle,
        cannon,
        crowsNest,
        cutlass,
        deadTree,
        doubleCannon,
        doubleGun,
        exitTabs,
        floaterM,
        futtockShroud,
        gentleman,
        glueball,
        greenFlag,
        greenTree,
        gun,
        jollyRoger,
        maximum,
        palmTreeThree,
        parlee,
        penTurret,
        redFlag,
        redTree,
        snowball,
        voodoo,
        // The short names the tutorial scripts drop enemies by ("drop e1 ...", "drop b3 ...").
        e1 = Enemy1,
        b3 = Boss3,
    }

    /// <summary>
    /// Indexes TextureManager.animationStrips, filled in this order by PirateMap.
    /// </summary>
    public enum AnimationStripID
    {
        deadTreeWave,
        palmTreeOneWave,
        palmTreeTwoWave,
        palmTreeThreeWave,
        greenTreeWave,
        redTreeWave,
        cannonFire,
        doubleCannonFire,
        gunFire,
        doubleGunFire,
        crowsNestFire,
        futtockShroudFire,
    }

    public enum BarrelType
    {
        Centre,
        Left,
        Right,
    }

    /// <summary>
    /// Indexes arrays of TextureManager.animation_Texture (49) entries.
    /// </summary>
    public enum ChildAnimationTextureID
    {
        /// <summary>
        /// There are 49 members for the 49 entries, and each value is an array index. A new member
        /// needs its slot at the same position, and one inserted by name order moves every index
        /// after it.
        /// </summary>
        Boss1,
        Boss2,
        Boss3,
        Boss4,
        Boss5,
        Boss6,
        Boss7,
        Boss8,
        Cannon,
        CrowsNest,
        DeadTree,
        DoubleCannon,
        DoubleGun,
        Enemy1,
        Enemy2,
        Enemy3,
        Enemy4,
        Enemy5,
        Enemy6,
        Enemy7,
        Enemy8,
        FreezeTurret,
        GoSlowTurret,
        GreenFlag,
        GreenTree,
        Gun,
        Highligher_to_Highligher,
        PalmTreeThree,
        RedFlag,
        RedTree,
        /// <summary>
        /// Only these slides exist. There is no Sq47_to_Sq47, nothing between Sq29 and Tab or
        /// TabWide, and nothing from TabWide to Sq29 or Sq42. Two buttons whose boxes form one of
        /// those pairs have no member here.
        /// </summary>
        Sq29_to_Sq29,
        Sq29_to_Sq42,
        Sq29_to_Sq47,
        Sq42_to_Sq29,
        Sq42_to_Sq42,
        Sq42_to_Sq47,
        Sq42_to_Tab,
        Sq47_to_Sq29,
        Sq47_to_Sq42,
        Sq47_to_Tab,
        Sq47_to_TabWide,
        TabWide_to_Sq47,
        TabWide_to_Tab,
        TabWide_to_TabWide,
        Tab_to_Sq42,
        Tab_to_Sq47,
        Tab_to_Tab,
        Tab_to_TabWide,
        blank,
    }

    public enum ChildTextureID
    {
        /// <summary>
        /// Members run in ordinal name order, with capitals and underscores before lower case. A
        /// member added in its place by name moves every later value up by one.
        /// </summary>
        A_Button,
        B_Button,
        Boss1,
        Boss2,
        Boss3,
        Boss4,
        Boss5,
        Boss6,
        Boss7,
        Boss8,
        Enemy1,
        Enemy2,
        Enemy3,
        Enemy4,
        Enemy5,
        Enemy6,
        Enemy7,
        Enemy8,
        Start_Button,
        TargetingInfoTextLT,
        TargetingInfoTextUS,
        TargetingInfoTextX,
        X_Button,
        Y_Button,
        ball,
        basetower18,
        basetower36,
        bluePenHighlight,
        bullet,
        bunnacle,
        cannon,
        crowsNest,
        cursor,
        cursorIconOne,
        cursor_Cost,
        cursor_Hold,
        cursor_Select,
        cursor_Status,
        cursor_Targeting,
        cutlass,
        cutlassClearBk,
        cutlassSpikeE,
        cutlassSpikeN,
        cutlassSpikeS,
        cutlassSpikeW,
        deadTree,
        doubleCannon,
        doubleGun,
        empty,
        floaterM,
        futtockShroud,
        ghost,
        glueball,
        greenFlag,
        greenTree,
        gun,
        jollyRoger,
        jollyRogerClearBk,
        marker5Pixels,
        markerOnePixel,
        palmTreeThree,
        parlee,
        pause,
        pointer,
        redFlag,
        redTreasureX,
        redTree,
        rline42,
        rlineBasetower18,
        rlineBasetower36,
        rlineCosts,
        rlineHelp,
        rlineHold,
        rlinePointer,
        rlineSelected,
        rlineSq,
        rlineSqWhite,
        rlineStatus,
        rlineTranz_Label_To_Tab,
        rlineTranz_Sq_To_Label,
        rlineTranz_Sq_To_Tab,
        scopeLarge,
        scopeMedium,
        scopeMediumJR,
        scopeMediumLarge,
        scopeMediumLargeJR,
        scopeSmall,
        scopeSmallJR,
        scopeXLarge,
        scopeXXLarge,
        sell,
        snowball,
        tabHelp,
        tabPen,
        tabPenDefault,
        tabSelectedCosts,
        tabSelectedDefault,
        tabSelectedStatus,
        tabSelectedTargeting,
        turretbackground,
        turretbackgroundHL,
        voodoo,
    }

    /// <summary>
    /// Indexes arrays of TextureManager.sets_Texture (4) entries.
    /// </summary>
    public enum ChildTextureSetID
    {
        ProjTurretBase,
        Tabs,
        healthBar,
        healthBarBoss,
    }

    /// <summary>
    /// Consecutive: LevelsMenuScreen steps through them with ++.
    /// </summary>
    public enum DifficultySetting
    {
        /// <summary>
        /// Values must stay consecutive from 0. ++ on Nightmare gives 4, and no member has that
        /// value.
        /// </summary>
        CabinBoy,
        Captain,
        PirateKing,
        Nightmare,
    }

    public enum EmitterType
    {
        BaffleExplosion,
        BaffledEnemy,
        BallSparkles,
        BossDieLayer1,
        BossDieLayer2,
        BulletExplosion,
        BulletTrail,
        CannonTrail,
        EnemyAppear,
        EnemyDie,
        EnemyDisappear,
        FreezeExplosion,
        FrozenEnemy,
        LivesChange,
        MoneyChange,
        Nightmare,
        ScoreChange,
        Treasure,
    }

    public enum EventMarkingEndOfStep
    {
        BaseTowerDropped,
        ButtonPressA,
        DemoEnds,
        EnemyHome,
        Timer,
        TurretDropped,
    }

    /// <summary>
    /// Saved by name in highscores.xml.
    /// </summary>
    public enum LevelPlayStatus
    {
        /// <summary>
        /// The name is stored, not the value, so reordering keeps saved files readable. Renaming a
        /// member stops files saved under the old name from parsing.
        /// </summary>
        completed,
        locked,
        unlocked,
    }

    public enum PayloadType
    {
        baffle,
        cold,
        glue,
        peace,
    }

    public enum PopupScreenButtons
    {
        None,
        OK,
        OK_Cancel,
    }

    /// <summary>
    /// The value is the turret's fire range in pixels.
    /// </summary>
    public enum RangeAndScopeID
    {
        /// <summary>
        /// The values must stay distinct, because two members with the same range would become
        /// aliases of one value. For example, scopeLarge at 118 reaches 72 pixels further than
        /// scopeSmall at 46.
        /// </summary>
        scopeSmall = 46,
        scopeMedium = 82,
        scopeMediumLarge = 100,
        scopeLarge = 118,
        scopeXLarge = 154,
        scopeXXLarge = 190,
    }

    /// <summary>
    /// The shape of the red box that marks a toolbox button: a 29, 42 or 47 pixel square, a tab or
    /// a wide tab. The box slides between two buttons with the animation named
    /// "from_to_to" (ChildAnimationTextureID), for example Sq42_to_Tab.
    /// </summary>
    public enum RedBoxID
    {
        Sq29,
        Sq42,
        Sq47,
        Tab,
        TabWide,
    }

    /// <summary>
    /// Indexes GameplayScreen.ScreenButtons: 0-11 are the toolbox buttons, ids above 11 are tabs; ScreenButtons[13] is the targeting tab.
    /// PanelChoice, badChoice and selectSubTab hold no button: they only mark where the tabs, the
    /// top-level tabs and the Select tab's sub-tabs begin, for the comparisons the tabs make.
    /// Targeting is the slot of the targeting row in use; each row also has its own id.
    /// </summary>
    public enum ScreenButtonsID
    {
        Pointer,
        StandardTower,
        SmallTower,
        Cannon,
        DoubleCannon,
        Gun,
        DoubleGun,
        Bunnacle,
        FuttockShroud,
        CrowsNest,
        Cutlass,
        JollyRoger,
        /// <summary>
        /// PanelChoice is 12, one past JollyRoger at 11. Comparisons with it split the toolbox
        /// buttons from the tabs, so a new toolbox button has to go before it.
        /// </summary>
        PanelChoice,
        Targeting,
        Select,
        Hold,
        badChoice,
        selectSubTab,
        Status,
        Upgrade,
        /// <summary>
        /// Targeting0 to Targeting5 are 20 to 25: six rows with an id each, apart from the
        /// Targeting slot at 13.
        /// </summary>
        Targeting0,
        Targeting1,
        Targeting2,
        Targeting3,
        Targeting4,
        Targeting5,
        Help,
        blank,
    }

    public enum ScreenState
    {
        TransitionOn,
        Active,
        TransitionOff,
        Hidden,
    }

    public enum SoundID
    {
        ambientRandom,
        ambient_mix_01_terns,
        ambient_mix_02_larks,
        ambient_mix_03_waves,
        ambient_mix_04_gulls,
        ambient_mix_05_bubbles,
        ambient_seagull_01,
        ambient_seawash_01,
        blade_01,
        blocked_01,
        build_01,
        cannon_01,
        enemy_die,
        enemy_home,
        enemy_start,
        enemy_start_boss,
        explosion_01,
        explosion_02,
        explosion_03,
        explosion_baffleball,
        explosion_glueball,
        fire_01,
        fire_02,
        fire_03,
        fire_04,
        fire_05,
        level_complete,
        level_failed,
        magic_01,
        menu_click_01,
        menu_cursor_01,
        menu_select_01,
        menu_select_02,
        menu_value_01,
        money_01,
        money_02_sell_limited,
        money_03_sell_quick,
        silent,
        spawn_01,
        target_01,
        treasure,
    }

    /// <summary>
    /// Element order must match Levels.CreateSpawnPointsArray: digits 0-9, then S and H.
    /// </summary>
    public enum SymbolID
    {
        Digit0,
        Digit1,
        Digit2,
        Digit3,
        Digit4,
        Digit5,
        Digit6,
        Digit7,
        Digit8,
        Digit9,
        SymbolStart,
        SymbolHelp,
    }

    /// <summary>
    /// Indexes the targeting label tables of SubTabTargeting.
    /// </summary>
    public enum TargetMode
    {
        enemy_nearest_home,
        enemy_furthest_home,
        enemy_most_health,
        enemy_least_health,
        enemy_most_wounded,
        enemy_least_wounded,
        enemy_most_targeted,
        enemy_least_targeted,
        enemy_most_reward,
        enemy_least_reward,
        enemy_random,
        /// <summary>
        /// none (11) and noReturnAvailable (12) come after the eleven enemy modes, which are 0 to
        /// 10. A label table indexed by TargetMode needs a slot for every value it is used with.
        /// </summary>
        none,
        noReturnAvailable,
    }

    public enum TextureID
    {
        animation,
        /// <summary>
        /// There is one background per island letter, a to l; Level_g uses backgroundLevel_g.
        /// </summary>
        backgroundLevel_a,
        backgroundLevel_b,
        backgroundLevel_c,
        backgroundLevel_d,
        backgroundLevel_e,
        backgroundLevel_f,
        backgroundLevel_g,
        backgroundLevel_h,
        backgroundLevel_i,
        backgroundLevel_j,
        backgroundLevel_k,
        backgroundLevel_l,
        baseTowerSkin,
        blank,
        grunt,
        level_completed,
        level_locked,
        level_unlocked,
        setsSkinCard,
        skincard,
        tankTurret,
    }

    public enum TreasureType
    {
        CrowsNest,
        Cutlass,
        EnemyDie,
        JollyRogerAndMoney,
        Lives,
        Money,
    }

    public enum TutorialGamePadButtonControlID
    {
        AllOFF,
    }
}
