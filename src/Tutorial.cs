/*
 * Runs a scripted tutorial or playback from a text script. Initialise fetches the script lines
 * from ScriptFileManager and parses each line into one ScriptStep, with commas separating commands
 * and spaces separating tokens. Update is then called each frame and applies one step at a time to
 * the gameplay screen: it may open a popup, add highlights, move the cursor, select, drop,
 * upgrade, change money or record a wave. Each step then waits for its end condition, either a
 * countdown or a count of game events gathered by handlers hooked in the constructor. A step
 * marked autotrigger ends at once and runs its end condition in a second set of _delayed fields,
 * so its popup can stay up while later steps proceed.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace HornSwaggerRTS
{
    /// <summary>
    /// Construct it, call Initialise, then call Update each frame. Dispose detaches the handlers
    /// from the static Turret, Enemy and TutorialMessageBoxScreen events; until then those events
    /// keep this instance reachable and keep counting.
    /// </summary>
    public class Tutorial : IDisposable
    {

        // constants
        // *********
        // The next two constants are different to the official value, in order to speed things up for demo and save playback
        private const float timeGapForDemoPlayback = 0.2f;
        /// <summary>
        /// Used by timersave. At about 60 updates per second each update subtracts roughly 0.0167,
        /// so a timersave step ends on the update after the one that applies it. The 0.2 demo gap
        /// lasts about 12 updates.
        /// </summary>
        private const float timeGapForSavePlayback = 0.01f;
        // Use this for the official time value for the measure
        private const float timeGapForStepPlayback = 1f;





        // This structure records all aspects of a single scripted step.  This struct is populated from a text file containing a series of steps
        private struct ScriptStep
        {
            // It is important to remember that default constructors are created by struct by default, so only set things that are non-trivial in this Initialise()
            public int stepID;

            // All the different things that could happen...

            // Controls setting
            public Nullable<TutorialControlsAvailable> controls;
            
            // Popups
            public string popupTitle;
            /// <summary>
            /// Text taken from scriptBook_MessageBoxTexts by the popup command's index, with two
            /// newlines appended in the noneok mode.
            /// </summary>
            public string popupMessage;
            /// <summary>
            /// Update reads .Value whenever popupTitle is set, which holds because one popup
            /// command sets the title, buttons and position together.
            /// </summary>
            public Nullable<PopupScreenButtons> popupButtons;
            /// <summary>
            /// Screen position handed to the popup; set by the same popup command as popupButtons.
            /// </summary>
            public Nullable<Vector2> popupTopLeft;

            // Highliters
            public Nullable<Rectangle> high1Rect;
            /// <summary>
            /// Label shown with the first highlight; FormatString has already turned underscores
            /// into spaces and stripped the outer characters.
            /// </summary>
            public string high1Desc;
            /// <summary>
            /// Update reads its Value only when high1Rect is set, and the highlight1 command sets
            /// both from one line of tokens.
            /// </summary>
            public Nullable<Vector2> high1DescLoc;
            /// <summary>
            /// Second highlight, set by highlight2 with the same token layout; it gets its own
            /// handle so both can be created and deleted together.
            /// </summary>
            public Nullable<Rectangle> high2Rect;
            public string high2Desc;
            public Nullable<Vector2> high2DescLoc;

            // Toolbox navigation
            public Nullable<ActorTypeID> toolboxButton;
            
            // Cursor position
            public Nullable<GridCoord> cursorLocAbs;    // these are two versions of the SAME piece of information and 2 mechanisms to move the cursor
            /// <summary>
            /// Offset added to the cursor's current grid position when the step runs; ignored if
            /// cursorLocAbs is also set, because Update checks the absolute form first.
            /// </summary>
            public Nullable<GridCoord> cursorLocRel;

            // Selecting and deselecting an existing actor
            public Nullable<bool> selectActor;      // true
            /// <summary>
            /// Only HasValue matters: the parser stores true, and Update calls the select or
            /// deselect method whenever a value is present.
            /// </summary>
            public Nullable<bool> deselectAll;      // true

            // Drop actor
            public Nullable<ActorTypeID> dropActorID;       // For enemies dropActorStart, dropActorHome and dropActorSpeed must also be set
            /// <summary>
            /// Grid target for an enemy. Together with dropActorStart and dropActorSpeed it is
            /// filled only for Enemy1 and Boss3 drops, and DropActor reads all three with .Value
            /// for those types.
            /// </summary>
            public Nullable<GridCoord> dropActorHome;
            public Nullable<GridCoord> dropActorStart;
            /// <summary>
            /// Passed straight through to TutorialDropEnemy for the two enemy types.
            /// </summary>
            public Nullable<int> dropActorSpeed;
            /// <summary>
            /// The parser leaves this null. Update fills its local copy from the current cursor
            /// position, so a drop lands wherever earlier cursor commands left the cursor.
            /// </summary>
            public Nullable<GridCoord> dropActorCoord;      // AbsPos version of where to conctruct / drop it - may be read from the cursor

            // Upgrade actor
            public Nullable<bool> upgradeActor;             // Upgrades the currently selected turret by one level

            // Gain experience of the currently selected actor
            public Nullable<int> addExperience;

            // Adjust money simulating a kill or simply using the money to construct something - write straight to Bank's access methods
            public Nullable<int> adjustMoney;  // positive to gain, negative to lose, 0 for clearing before construction

            // Set param for saving a wave / level play-through
            public Nullable<int> wave;

            // Each step has a way of knowing when it is done
            public EventMarkingEndOfStep eventMarkingEndOfStep;
            /// <summary>
            /// Seconds for Timer ends, or the count to reach for enemy, base tower and turret ends.
            /// Left null for end a, in which case Update keeps the previous step's value in its own
            /// field.
            /// </summary>
            public Nullable<float> eventEndOfStepParameter;

            // This lazy trigger just pops up the window and initialises the end-of-step tester immediately - the next time the bot updates all this stuff runs.
            public bool autotrigger;

            /// <summary>
            /// Resets every member so the same local struct can be reused for the next script line.
            /// The copy already added to scriptBook is untouched because ScriptStep is a value
            /// type.
            /// </summary>
            public void Initialise()
            {
                // Controls
                controls = new Nullable<TutorialControlsAvailable>();
                
                // Popups
                stepID = 0;
                popupTitle = null;
                popupMessage = null;
                popupButtons = new Nullable<PopupScreenButtons>();
                popupTopLeft = new Nullable<Vector2>();

                // Highlights 
                high1Rect = new Nullable<Rectangle>();
                high1Desc = null;
                high1DescLoc = new Nullable<Vector2>();
                high2Rect = new Nullable<Rectangle>();
                high2Desc = null;
                high2DescLoc = new Nullable<Vector2>();
                
                // Toolbox navigation
                toolboxButton = new Nullable<ActorTypeID>();

                // Cursor position
                cursorLocAbs = new Nullable<GridCoord>();
                cursorLocRel = new Nullable<GridCoord>();

                // Selecting and deselecting an existing actor
                selectActor = new Nullable<bool>();
                deselectAll = new Nullable<bool>();

                // Drop actor
                dropActorID = new Nullable<ActorTypeID>();
                dropActorStart = new Nullable<GridCoord>();
                dropActorHome = new Nullable<GridCoord>();
                dropActorSpeed = new Nullable<int>();
                dropActorCoord = new Nullable<GridCoord>();      // AbsPos version of where to conctruct / drop it - may be read from the cursor

                // Upgrade actor
                upgradeActor = new Nullable<bool>();

                // Gain experience of the currently selected actor
                addExperience = new Nullable<int>();

                // Adjust money
                adjustMoney = new Nullable<int>();

                // Set param for saving a wave / level play-through
                wave = new Nullable<int>();

                // Other params
                eventMarkingEndOfStep = EventMarkingEndOfStep.Timer;        // This is a hard-wired trigger for the end of the step
                // A blank script line therefore yields a Timer step with no parameter, and Update
                // then reuses the last stored parameter as its countdown.
                eventEndOfStepParameter = new Nullable<float>();
                autotrigger = false;
            }
        }

        /// <summary>
        /// Chosen per step by the controls command: off, startonly, toolsonly and on map to these
        /// four in order. SetControls turns the value into calls on the gameplay screen's tutorial
        /// input mode.
        /// </summary>
        private enum TutorialControlsAvailable
        {
            None,           // [START] and [BACK] only - must be this by the time it gets to playing so that players can pause the game.
            StartOnly,      // [START] = start the wave
            ToolboxOnly,    // RTHUMB = Toolbox
            All             // All controls available
        }

        // Tutorial data
        private GameLogic gameLogic;
        /// <summary>
        /// Countdown in seconds for the active step. Update subtracts the frame time on every call,
        /// and a Timer step ends once the countdown is zero or below.
        /// </summary>
        private float timer;
        /// <summary>
        /// Same countdown for the single delayed step. It runs independently, so an autotrigger
        /// step's timer keeps going while later steps proceed.
        /// </summary>
        private float timer_delayed;
        /// <summary>
        /// Set when a step ends, so that the next Update advances scriptStepIndex and applies the
        /// new step before testing end conditions again. Initialise sets it so that the first
        /// Update applies step 0.
        /// </summary>
        private bool moveToNextStep;
        /// <summary>
        /// Popup owned by the active step; ExitScreen closes it when that step ends.
        /// </summary>
        private TutorialMessageBoxScreen tutorialMessageBox;
        /// <summary>
        /// Popup opened by an autotrigger step; it stays open until the delayed end condition
        /// fires.
        /// </summary>
        private TutorialMessageBoxScreen tutorialMessageBox_delayed;
        /// <summary>
        /// End condition of the step at scriptStepIndex, copied from that step when it is applied.
        /// </summary>
        private EventMarkingEndOfStep eventMarkingEndOfStep;
        /// <summary>
        /// Target for that condition: seconds for Timer, or an event count compared with &gt;=. For
        /// example, 3 means the third enemy death or arrival ends the step.
        /// </summary>
        private float eventEndOfStepParameter;
        /// <summary>
        /// Condition and target for the delayed step, tested by the second block at the end of
        /// Update.
        /// </summary>
        private EventMarkingEndOfStep eventMarkingEndOfStep_delayed;
        private float eventEndOfStepParameter_delayed;

        // Tutorial event counters
        private int eventCountBaseTowerDropped;
        /// <summary>
        /// Each handler bumps both the active and the delayed copy of a counter. Each copy is
        /// zeroed only when its own kind of step ends, so counts run from the end of the previous
        /// step of that kind.
        /// </summary>
        private int eventCountTurretDropped;
        private int eventCountEnemyDiesOrGotHome;
        private int eventCountMessageBoxAccepted;
        private int eventCountBaseTowerDropped_delayed;
        private int eventCountTurretDropped_delayed;
        private int eventCountEnemyDiesOrGotHome_delayed;
        private int eventCountMessageBoxAccepted_delayed;

        // Highlighting
        private int highlightHandle1;
        /// <summary>
        /// Handles returned by EffectsManager.CreateEffect_Highlight, kept so the highlights can be
        /// deleted when their step ends; set back to -1 after each deletion.
        /// </summary>
        private int highlightHandle2;
        private int highlightHandle1_delayed;
        private int highlightHandle2_delayed;

        // The script
        private List<ScriptStep> scriptBook;
        /// <summary>
        /// True while an autotrigger step's condition is pending. Update throws if a second
        /// autotrigger step starts before this clears.
        /// </summary>
        bool scriptStep_delayed_isActive;
        /// <summary>
        /// Raw script lines from ScriptFileManager; parsing stops at the first null entry.
        /// </summary>
        private string[] scriptBook_Text;
        /// <summary>
        /// Popup bodies, indexed by the number in a popup command and filled by
        /// PrepareScript_MessageBoxTexts.
        /// </summary>
        private string[] scriptBook_MessageBoxTexts;
        /// <summary>
        /// Index of the running step. It starts at -1, and once it reaches scriptBook.Count every
        /// later Update returns early.
        /// </summary>
        private int scriptStepIndex;


        // Event registration
        public Tutorial(GameLogic gameLogic)
        {
            // Store the parent
            this.gameLogic = gameLogic;

            // Register all events
            gameLogic.gameplayScreen.eventBaseTowerDropped += new EventHandler<EventArgs>(ReactToBaseTowerDropped);
            // These events are reached through their type, so they are static and hold this
            // instance until Dispose removes the handlers.
            Turret.turretDropped += new EventHandler<EventArgs>(ReactToTurretDropped);
            Enemy.eventEnemyGotHome += new EventHandler<EventArgs>(ReactToEnemyDiesOrGotHome);
            // Deaths and arrivals feed one counter, so an enemy end condition counts both outcomes
            // together.
            Enemy.eventEnemyDies += new EventHandler<EventArgs>(ReactToEnemyDiesOrGotHome);
            TutorialMessageBoxScreen.eventTutorialMessageBoxAccepted += new EventHandler<EventArgs>(ReactToMessageBoxAccepted);
        }
        /// <summary>
        /// Removing a freshly created delegate works because delegates compare equal when they wrap
        /// the same method on the same instance.
        /// </summary>
        public void Dispose()
        {
            gameLogic.gameplayScreen.eventBaseTowerDropped -= new EventHandler<EventArgs>(ReactToBaseTowerDropped);
            Turret.turretDropped -= new EventHandler<EventArgs>(ReactToTurretDropped);
            Enemy.eventEnemyGotHome -= new EventHandler<EventArgs>(ReactToEnemyDiesOrGotHome);
            Enemy.eventEnemyDies -= new EventHandler<EventArgs>(ReactToEnemyDiesOrGotHome);
            TutorialMessageBoxScreen.eventTutorialMessageBoxAccepted -= new EventHandler<EventArgs>(ReactToMessageBoxAccepted);
        }

        // Hook Reaction methods
        private void ReactToBaseTowerDropped(object sender, EventArgs e) { eventCountBaseTowerDropped++; eventCountBaseTowerDropped_delayed++; }
        /// <summary>
        /// The handlers only count. Update decides what the counts mean, so an event with no
        /// matching end condition is simply tallied and then cleared at the next step end.
        /// </summary>
        private void ReactToTurretDropped(object sender, EventArgs e) { eventCountTurretDropped++; eventCountTurretDropped_delayed++; }
        private void ReactToEnemyDiesOrGotHome(object sender, EventArgs e) { eventCountEnemyDiesOrGotHome++; eventCountEnemyDiesOrGotHome_delayed++; }
        private void ReactToMessageBoxAccepted(object sender, EventArgs e) { eventCountMessageBoxAccepted++; eventCountMessageBoxAccepted_delayed++; }

        // For convenience
        private void ClearAllActiveEndOfStepMeasures()
        {
            // There are the ones that initiate the next step, when done
            eventCountBaseTowerDropped = 0; eventCountTurretDropped = 0; eventCountEnemyDiesOrGotHome = 0; eventCountMessageBoxAccepted = 0;
            // Zeroing the timer does not affect the next step, because a Timer step reloads it
            // when applied and other conditions ignore it.
            timer = 0.0f;
            // -1 marks no highlight. The handles are deleted before this reset; once they are
            // overwritten, this class can no longer remove those effects.
            highlightHandle1 = -1;
            highlightHandle2 = -1;
        }
        /// <summary>
        /// Ends the delayed step. Clearing the active flag lets a later autotrigger step start
        /// without the exception in Update.
        /// </summary>
        private void ClearAllDelayedEndOfStepMeasures()
        {
            // There are the ones that just initiate an end-of-a-step message when done
            scriptStep_delayed_isActive = false;
            eventCountBaseTowerDropped_delayed = 0; eventCountTurretDropped_delayed = 0; eventCountEnemyDiesOrGotHome_delayed = 0; eventCountMessageBoxAccepted_delayed = 0;
            timer_delayed = 0.0f;
            highlightHandle1_delayed = -1;
            highlightHandle2_delayed = -1;
        }

        // Main entry point
        public void Update(float elapsedTime)
        {
                // Allow access from the GUI
                if (!(StaticHub.tutorialIsActive)) return;

                // And don't perform updates past the end
                if (scriptStepIndex >= scriptBook.Count) return;

                // This is simply a timer for the timed steps
                timer -= elapsedTime;
                // Both countdowns run on every update even when no Timer condition is active;
                // their values only matter after a Timer step reloads them.
                timer_delayed -= elapsedTime;

                // Script update - if we are moving on use the next set of instructions
                if (moveToNextStep)
                {
                    moveToNextStep = false;

                    // Update the cursors
                    scriptStepIndex++;

                    // the following check is essential for end of the script - don't remove!
                    if (scriptStepIndex >= scriptBook.Count)
                    {
                        // Advancing past the last step leaves scriptStepIndex equal to Count,
                        // which also makes the guard at the top skip every later Update.
                        return;
                    }

                    // This is a copy of the struct, so the assignment to dropActorCoord below does
                    // not change the stored step.
                    ScriptStep p = scriptBook[scriptStepIndex];


                    // Controls settings
                    if (p.controls != null) SetControls(p.controls.Value);


                    // Popups
                    if (p.popupTitle != null)
                    {
                        // An autotrigger step puts its popup in the delayed slot, so the popup
                        // survives the immediate end of the step.
                        if (p.autotrigger)
                        {
                            // This assignment is so that we can turn off the message box at the right time
                            tutorialMessageBox_delayed = new TutorialMessageBoxScreen(p.popupButtons.Value, p.popupTitle, p.popupMessage, p.popupTopLeft.Value);
                            gameLogic.gameplayScreen.ScreenManager.AddScreen(tutorialMessageBox_delayed);
                        }
                        else
                        {
                            // Same assignment is so that we can turn off the message box at the right time
                            tutorialMessageBox = new TutorialMessageBoxScreen(p.popupButtons.Value, p.popupTitle, p.popupMessage, p.popupTopLeft.Value);
                            gameLogic.gameplayScreen.ScreenManager.AddScreen(tutorialMessageBox);
                        }
                    }   

                    // Highlights - this version can only add highlights
                    if (p.high1Rect != null) 
                    {
                        // Each handle goes to the slot whose tester will later delete it. Reading
                        // high1DescLoc.Value relies on highlight1 having set the location along
                        // with the rectangle.
                        if (p.autotrigger) highlightHandle1_delayed = EffectsManager.CreateEffect_Highlight(p.high1Rect.Value, p.high1Desc, p.high1DescLoc.Value); 
                        else highlightHandle1 = EffectsManager.CreateEffect_Highlight(p.high1Rect.Value, p.high1Desc, p.high1DescLoc.Value); 
                    }
                    if (p.high2Rect != null) 
                    {
                        if (p.autotrigger) highlightHandle2_delayed = EffectsManager.CreateEffect_Highlight(p.high2Rect.Value, p.high2Desc, p.high2DescLoc.Value);
                        else highlightHandle2 = EffectsManager.CreateEffect_Highlight(p.high2Rect.Value, p.high2Desc, p.high2DescLoc.Value); 
                    }

                    // Cursor locs
                    if (p.cursorLocAbs != null) UpdateScriptedChangeInPosition(p.cursorLocAbs.Value);
                    else if (p.cursorLocRel != null)
                    {
                        // Example: with the cursor at (5,3), movecurrel -1 2 gives a new position
                        // of (4,5).
                        GridCoord newPosition = GameplayScreen.playerGridPosition;
                        GridCoord offset = p.cursorLocRel.Value;
                        newPosition.X = newPosition.X + offset.X;
                        newPosition.Y = newPosition.Y + offset.Y;
                        UpdateScriptedChangeInPosition(newPosition);
                    }

                    // Selecting and deselecting existing actors
                    if (p.selectActor != null) gameLogic.gameplayScreen.SelectActor();
                    // If a line sets both, select runs first and deselect second.
                    if (p.deselectAll != null) gameLogic.gameplayScreen.DeselectActor();

                    // Building / dropping new actors
                    if (p.dropActorID != null)
                    {
                        // With no drop coordinate given, the actor lands at the cursor, which any
                        // movecurabs or movecurrel in this same step has already moved.
                        if (p.dropActorCoord == null) p.dropActorCoord = GameplayScreen.playerGridPosition;
                        DropActor(p.dropActorCoord.Value, p.dropActorID.Value, p.dropActorStart, p.dropActorHome, p.dropActorSpeed);
                    }

                    // Upgrading current actor - only one upgrade permitted per script step
                    if (p.upgradeActor != null) gameLogic.gameplayScreen.UpgradeCurrentlySelectedTurretByOneLevel();   

                    // Upgrading current experience
                    if (p.addExperience != null) gameLogic.gameplayScreen.TutorialUpgradeExperience();

                    // Adjust money
                    if (p.adjustMoney != null)
                    {
                        // 0 becomes an absolute reset to zero. Any other value is added, for
                        // example -50 for a purchase or 25 for a simulated kill.
                        int moneyValue = p.adjustMoney.Value;
                        if (moneyValue == 0) gameLogic.bank.AdjustMoneyAbsolute(0);
                        else gameLogic.bank.AdjustMoney(moneyValue);                   
                    }

                    // Wave (= level to try)
                    if (p.wave != null)
                    {
                        // The wave number only has an effect while recording is on, when it is
                        // passed to ScriptFileManager.WriteStep_Wave.
                        if (StaticHub.tutorialScriptRecordingIsOn) ScriptFileManager.WriteStep_Wave(p.wave.Value);
                    }


                    // Now set up the next state...
                    if (p.autotrigger)
                    {
                        // We are going to have a scriptBook[n+1] active while scriptBook[n] is still active
                        if (scriptStep_delayed_isActive) throw new Exception("Attempt to have more than one delayed script step");
                        // The step's end condition goes into the delayed fields, leaving the
                        // active fields as they were.
                        scriptStep_delayed_isActive = true;
                        eventMarkingEndOfStep_delayed = p.eventMarkingEndOfStep;
                        // A null parameter leaves the delayed target at whatever the last delayed
                        // step set.
                        if (p.eventEndOfStepParameter != null) eventEndOfStepParameter_delayed = (float)p.eventEndOfStepParameter;
                    }
                    else
                    {
                        eventMarkingEndOfStep = p.eventMarkingEndOfStep;
                        // A null parameter keeps the previous value, so consecutive count steps
                        // without a number reuse the last target.
                        if (p.eventEndOfStepParameter != null) eventEndOfStepParameter = (float)p.eventEndOfStepParameter;
                    }
                    // Only needed for Timer events - allow a wait before triggering this step
                    if (p.autotrigger)
                    {
                        // Only Timer needs setup when a step is applied; the count-based
                        // conditions rely on counters that were zeroed when the previous step of
                        // that kind ended.
                        switch (eventMarkingEndOfStep_delayed)
                        {
                            case EventMarkingEndOfStep.ButtonPressA: break;
                            case EventMarkingEndOfStep.EnemyHome: break;
                            case EventMarkingEndOfStep.BaseTowerDropped: break;
                            case EventMarkingEndOfStep.TurretDropped: break;
                            case EventMarkingEndOfStep.DemoEnds: break;
                            // Loads the delayed countdown from the step's seconds.
                            case EventMarkingEndOfStep.Timer: timer_delayed = eventEndOfStepParameter_delayed; break;
                        }
                    }
                    else
                    {
                        switch (eventMarkingEndOfStep)
                        {
                            case EventMarkingEndOfStep.ButtonPressA: break;
                            case EventMarkingEndOfStep.EnemyHome: break;
                            case EventMarkingEndOfStep.BaseTowerDropped: break;
                            case EventMarkingEndOfStep.TurretDropped: break;
                            case EventMarkingEndOfStep.DemoEnds: break;
                            // Example: end timer 2.5 loads 2.5 seconds, about 150 updates at 60
                            // per second. This update's subtraction already happened above, so the
                            // full value counts from the next update.
                            case EventMarkingEndOfStep.Timer: timer = eventEndOfStepParameter; break;
                        }
                    }
                }

                // End-of-step tester
                bool endStepNow = false;

                // An autotrigger step has already moved its popup, highlights and condition to the
                // delayed slots, so ending it here only lets the next step start on the following
                // update.
                if (scriptBook[scriptStepIndex].autotrigger) endStepNow = true;       // Automatic steps just auto-end

                else
                {
                    // All other methods are triggered as follows
                    switch (eventMarkingEndOfStep)
                    {
                        // Nothing in this class ends a DemoEnds step, so the script holds at such
                        // a step.
                        case EventMarkingEndOfStep.DemoEnds:
                            break;
                        case EventMarkingEndOfStep.ButtonPressA:
                            // Any acceptance counted since the previous step ended is enough; the
                            // step parameter is not used.
                            if (eventCountMessageBoxAccepted > 0) endStepNow = true;
                            break;
                        case EventMarkingEndOfStep.Timer:
                            if (timer <= 0.0f) endStepNow = true;
                            break;
                        case EventMarkingEndOfStep.EnemyHome:
                            // The count is compared with a float, so end enemy 3 ends on the third
                            // death or arrival, and a fractional value such as 2.5 acts like 3.
                            if (eventCountEnemyDiesOrGotHome >= eventEndOfStepParameter) endStepNow = true;
                            break;
                        case EventMarkingEndOfStep.BaseTowerDropped:
                            if (eventCountBaseTowerDropped >= eventEndOfStepParameter) endStepNow = true;
                            break;
                        case EventMarkingEndOfStep.TurretDropped:
                            if (eventCountTurretDropped >= eventEndOfStepParameter) endStepNow = true;
                            break;
                        default:
                            throw new Exception("Unknown eventMarkingEndOfStep");
                    }
                }

                // Ending clears the active popup, highlights, counters and timer now; the next
                // step is applied on the following Update, not this one.
                if (endStepNow)
                {
                    moveToNextStep = true;
                    // Only the active popup is closed here; a delayed popup stays open until its
                    // own condition fires.
                    if (tutorialMessageBox != null) tutorialMessageBox.ExitScreen();
                    tutorialMessageBox = null;
                    EffectsManager.DeleteEffect_Highlight(highlightHandle1);
                    EffectsManager.DeleteEffect_Highlight(highlightHandle2);
                    ClearAllActiveEndOfStepMeasures();          
                }

                // second mini-controller 'end step' tester for end of wave messages
                bool endStepNowAlso = false;
                // Runs after the main tester and independently of it, so an active step and a
                // delayed step can both end on the same update.
                if (scriptStep_delayed_isActive)
                {
                    // Next test subset just for the end-of-wave events
                    switch (eventMarkingEndOfStep_delayed)
                    {
                        case EventMarkingEndOfStep.DemoEnds:
                            break;
                        case EventMarkingEndOfStep.ButtonPressA:
                            if (eventCountMessageBoxAccepted_delayed > 0) endStepNowAlso = true;
                            break;
                        case EventMarkingEndOfStep.Timer:
                            if (timer_delayed <= 0.0f) endStepNowAlso = true;
                            break;
                        case EventMarkingEndOfStep.EnemyHome:
                            if (eventCountEnemyDiesOrGotHome_delayed >= eventEndOfStepParameter_delayed) endStepNowAlso = true;
                            break;
                        case EventMarkingEndOfStep.BaseTowerDropped:
                            if (eventCountBaseTowerDropped_delayed >= eventEndOfStepParameter_delayed) endStepNowAlso = true;
                            break;
                        case EventMarkingEndOfStep.TurretDropped:
                            if (eventCountTurretDropped_delayed >= eventEndOfStepParameter_delayed) endStepNowAlso = true;
                            break;
                        default:
                            throw new Exception("Unknown eventMarkingEndDelayedOfStep");
                    }
                }

                if (endStepNowAlso)
                {
                    // Kill the window
                    if (tutorialMessageBox_delayed != null) tutorialMessageBox_delayed.ExitScreen();
                    tutorialMessageBox_delayed = null;
                    EffectsManager.DeleteEffect_Highlight(highlightHandle1_delayed);
                    EffectsManager.DeleteEffect_Highlight(highlightHandle2_delayed);
                    ClearAllDelayedEndOfStepMeasures();          // The autotrigger effect is killed now, next update.
                }
        }

        /// <summary>
        /// Maps the controls command onto the gameplay screen: None turns tutorial input mode on
        /// with every button masked off, and All turns the mode off so input is handled normally.
        /// </summary>
        private void SetControls(TutorialControlsAvailable controlsAvailable)
        {
                switch (controlsAvailable)
                {
                    case TutorialControlsAvailable.None:

                        // tell input controllers to mask all buttons out until user clicks
                        gameLogic.gameplayScreen.TutorialInputModeOn(true);
                        gameLogic.gameplayScreen.TutorialInputONOFF(TutorialGamePadButtonControlID.AllOFF);
                        break;

                    case TutorialControlsAvailable.StartOnly:
                        gameLogic.gameplayScreen.TutorialInputModeOn(true);
                        throw new Exception("Not implemented");

                    case TutorialControlsAvailable.ToolboxOnly:
                        gameLogic.gameplayScreen.TutorialInputModeOn(true);
                        throw new Exception("Not implemented");

                    case TutorialControlsAvailable.All:
                        gameLogic.gameplayScreen.TutorialInputModeOn(false);
                        break;
                }

        }

        /// <summary>
        /// Reproduces a player's drop. It selects the toolbox button for the type where one is
        /// used, moves the cursor to coord, then asks the gameplay screen to drop. Types with no
        /// drop behaviour fall through to the empty cases at the end.
        /// </summary>
        private void DropActor(GridCoord coord, ActorTypeID actorID, Nullable<GridCoord> start, Nullable<GridCoord> home, Nullable<int> speed)
        {
            // This code is basically implementing the drop sequence in reverse, using the drop coordinate as opposed to the current cursor position

            switch (actorID)
            {
                // Toolbox items
                case ActorTypeID.cannon:
                    // Button indices are fixed positions in ScreenButtons. gun and doubleGun share
                    // index 5, while jollyRoger and baseTowerS select no button before dropping.
                    gameLogic.gameplayScreen.ScreenButtons[3].doSelectThisButton();
                    UpdateScriptedChangeInPosition(coord);
                    gameLogic.gameplayScreen.DropTurretOrBase(ActorTypeID.cannon);
                    break;
                case ActorTypeID.doubleCannon:
                    gameLogic.gameplayScreen.ScreenButtons[4].doSelectThisButton();
                    UpdateScriptedChangeInPosition(coord);
                    gameLogic.gameplayScreen.DropTurretOrBase(ActorTypeID.doubleCannon);
                    break;
                case ActorTypeID.crowsNest:
                    gameLogic.gameplayScreen.ScreenButtons[9].doSelectThisButton();
                    UpdateScriptedChangeInPosition(coord);
                    gameLogic.gameplayScreen.DropTurretOrBase(ActorTypeID.crowsNest);
                    break;
                case ActorTypeID.gun:
                    gameLogic.gameplayScreen.ScreenButtons[5].doSelectThisButton();
                    // The gun drop is skipped when the square at coord is not droppable, so the
                    // cursor moves there first and the check reads that square's attributes.
                    UpdateScriptedChangeInPosition(coord);
                    if (GameplayScreen.groupedSquareAttribute.isTurretDroppable)
                    {
                        gameLogic.gameplayScreen.DropTurretOrBase(ActorTypeID.gun);
                    }
                    break;
                case ActorTypeID.doubleGun:
                    gameLogic.gameplayScreen.ScreenButtons[5].doSelectThisButton();
                    UpdateScriptedChangeInPosition(coord);
                    if (GameplayScreen.groupedSquareAttribute.isTurretDroppable)
                    {
                        gameLogic.gameplayScreen.DropTurretOrBase(ActorTypeID.doubleGun);
                    }
                    break;
                case ActorTypeID.cutlass:
                    gameLogic.gameplayScreen.ScreenButtons[10].doSelectThisButton();
                    UpdateScriptedChangeInPosition(coord);
                    gameLogic.gameplayScreen.DropTurretOrBase(ActorTypeID.cutlass);
                    break;
                case ActorTypeID.jollyRoger:
                    UpdateScriptedChangeInPosition(coord);
                    gameLogic.gameplayScreen.DropTurretOrBase(ActorTypeID.jollyRoger);
                    break;
                case ActorTypeID.baseTowerS:
                    UpdateScriptedChangeInPosition(coord);
                    gameLogic.gameplayScreen.DropTurretOrBase(ActorTypeID.baseTowerS);
                    break;
                case ActorTypeID.baseTowerL:
                    gameLogic.gameplayScreen.ScreenButtons[1].doSelectThisButton();
                    UpdateScriptedChangeInPosition(coord);
                    gameLogic.gameplayScreen.DropTurretOrBase(ActorTypeID.baseTowerL);
                    break;

                // Enemies - dropped with a start, home and speed
                case ActorTypeID.Enemy1:
                    UpdateScriptedChangeInPosition(coord);
                    // start, home and speed are read with .Value, which throws
                    // InvalidOperationException if the drop command did not supply them; the
                    // parser supplies them only for Enemy1 and Boss3.
                    gameLogic.gameplayScreen.TutorialDropEnemy(ActorTypeID.Enemy1, start.Value, home.Value, speed.Value);
                    break;
                case ActorTypeID.Boss3:
                    UpdateScriptedChangeInPosition(coord);
                    gameLogic.gameplayScreen.TutorialDropEnemy(ActorTypeID.Boss3, start.Value, home.Value, speed.Value);
                    break;

                // Pen items - drop
                case ActorTypeID.penTurret:
                    UpdateScriptedChangeInPosition(coord);
                    // No type is passed here; the call follows the cursor move in the same way as
                    // the other drops.
                    gameLogic.gameplayScreen.DropTurretFromThePen();
                    break;

                // Everything else doesn't drop - just ignore
                case ActorTypeID.futtockShroud:
                case ActorTypeID.bunnacle:
                case ActorTypeID.voodoo:
                case ActorTypeID.parlee:
                case ActorTypeID.baseTowerGhost:
                case ActorTypeID.baseTowerLAllFourMustDrop:
                case ActorTypeID.floaterM:

                case ActorTypeID.Enemy2:
                case ActorTypeID.Enemy3:
                case ActorTypeID.Enemy4:
                case ActorTypeID.Enemy5:
                case ActorTypeID.Enemy6:
                case ActorTypeID.Enemy7:
                case ActorTypeID.Enemy8:

                case ActorTypeID.Boss1:
                case ActorTypeID.Boss2:
                case ActorTypeID.Boss4:
                case ActorTypeID.Boss5:
                case ActorTypeID.Boss6:
                case ActorTypeID.Boss7:
                case ActorTypeID.Boss8:

                case ActorTypeID.gentleman:
                case ActorTypeID.bullet:
                case ActorTypeID.ball:
                case ActorTypeID.snowball:
                case ActorTypeID.glueball:
                case ActorTypeID.baffleball:

                case ActorTypeID.exitTabs:
                case ActorTypeID.blankTurret:
                case ActorTypeID.blank:
                case ActorTypeID.deadTree:
                case ActorTypeID.greenFlag:
                case ActorTypeID.redFlag:
                case ActorTypeID.palmTreeThree:
                case ActorTypeID.greenTree:
                case ActorTypeID.redTree:
                case ActorTypeID.maximum:
                    // The parser accepts any of these types, and dropping one does nothing here.
                    break;
            }
        }

        private void UpdateScriptedChangeInScreenButton(int row, int column)
        {
        }
        /// <summary>
        /// Moves the cursor by writing the static grid position and recomputing its pixel top-left.
        /// It then asks the screen to refresh the square attributes that drop checks such as
        /// isTurretDroppable read.
        /// </summary>
        private void UpdateScriptedChangeInPosition(GridCoord coord)
        {
            // Update
            GameplayScreen.playerGridPosition = coord;
            GameplayScreen.playerPositionTopLeft = GameplayScreen.playerGridPosition.ToPixels_ForSimpleSpriteBatch_Left();

            // Flag that things have changed
            gameLogic.gameplayScreen.updateSquareAttributeFlags(!gameLogic.gameplayScreen.saveLastAttribute);
        }

        /// <summary>
        /// Must run before Update while the tutorial is active. The message texts are filled before
        /// parsing because popup commands index into them.
        /// </summary>
        public void Initialise()
        {
            // Allow access from the GUI
            if (!(StaticHub.tutorialIsActive)) return;


            // Prepare the popup messages first
            PrepareScript_MessageBoxTexts();

            // Initialise the useful stuff
            scriptBook = new List<ScriptStep>(256);

            // Open the script file and convert to object format
            scriptBook_Text = ScriptFileManager.GetScript();
            // A null script is rejected before parsing, because Update needs a populated
            // scriptBook.
            if (scriptBook_Text == null)
            {
                throw new Exception("In tutorial mode but no script to execute");
            }
            ConvertScriptTextToScriptBook();

            // And prime it up the first time as do the event flags
            scriptStepIndex = -1;
            // With -1 and moveToNextStep set, the first Update increments to 0 and applies that
            // step.
            moveToNextStep = true;
            ClearAllActiveEndOfStepMeasures();
            ClearAllDelayedEndOfStepMeasures();
        }

        /// <summary>
        /// Builds one ScriptStep per text line: each comma-separated command sets fields on the
        /// step being built, and the step is added when the line is done. A later command of the
        /// same kind on the same line overwrites the earlier one. A blank line still adds a default
        /// step, a Timer end with no parameter.
        /// </summary>
        private void ConvertScriptTextToScriptBook()
        {
            // Last wave number read, compared with StaticHub.tutorialPlaybackMaxWaves to cut
            // playback short.
            int currentWave = 0;
            ScriptStep aScriptStep;
            aScriptStep = new ScriptStep();
            aScriptStep.Initialise();

            // uses scriptfile to populate the scriptbook
            foreach (string line in scriptBook_Text)
            {
                // check for the line to be null (e.g. at the end of the script)
                if (line == null) return;

                // First split across each comma which stands alone to make the script easier to extend and read
                string[] singleCommandSplit = line.Split(new Char[] { ',' });
                // Example: popup "Hi_there" 0 ok 100 50, end a holds two commands. The first fills
                // the popup fields with the title Hi there, and the second sets ButtonPressA.
                foreach (string s in singleCommandSplit)
                {
                    // And seperate each subcommand from each other too
                    string[] r = s.Split(new Char[] { ' ' });
                    List<string> x = new List<string>(16);
                    foreach (string ar in r)
                    {
                        // Runs of spaces produce empty tokens, which are dropped so token
                        // positions count only real words; tabs do not separate tokens.
                        if (ar != string.Empty && ar != " ") x.Add(ar);
                    }

                    // Then turn each subcommand into a member of the ScriptStep just being built here and add it to ScriptBook
                    if (x.Count == 0) continue;
                    // A missing token makes x[n] throw ArgumentOutOfRangeException, and a
                    // non-numeric token makes Convert.ToInt32 throw FormatException, so one
                    // malformed command stops the whole parse.
                    string commandWord = x[0];
                    switch (commandWord)
                    {
                        // id
                        case "id": aScriptStep.stepID = Convert.ToInt32(x[1]); break;

                        // wave
                        case "wave":
                            // Reaching the wave equal to StaticHub.tutorialPlaybackMaxWaves ends
                            // parsing without adding this line's step, so no step from that line
                            // onward is played.
                            currentWave = Convert.ToInt32(x[1]);
                            if (currentWave == StaticHub.tutorialPlaybackMaxWaves) return;
                            aScriptStep.wave = currentWave;
                            break;

                        // exit
                        case "exit":
                            // exit also discards any commands already read on its line.
                            return;

                        // controls
                        case "controls":
                            if (x[1] == "off") aScriptStep.controls = TutorialControlsAvailable.None;
                            else if (x[1] == "startonly") aScriptStep.controls = TutorialControlsAvailable.StartOnly;
                            else if (x[1] == "toolsonly") aScriptStep.controls = TutorialControlsAvailable.ToolboxOnly;
                            else if (x[1] == "on") aScriptStep.controls = TutorialControlsAvailable.All;
                            else throw new Exception("Tutorial.ConvertScriptTextToScriptBook has unknown parameter");
                            break;

                        // popup
                        case "popup":
                            aScriptStep.popupTitle = FormatString(x[1]);
                            // The number is a 0-based index into scriptBook_MessageBoxTexts, so 0
                            // selects the entry marked N 1. Values outside 0 to 22 throw
                            // IndexOutOfRangeException.
                            int tempPM = Convert.ToInt32(x[2]);
                            aScriptStep.popupMessage = scriptBook_MessageBoxTexts[tempPM];
                            if (x[3] == "none") aScriptStep.popupButtons = PopupScreenButtons.None;
                            else if (x[3] == "noneok")
                            {
                                // noneok shows no buttons but adds two blank lines below the
                                // message.
                                aScriptStep.popupMessage = scriptBook_MessageBoxTexts[tempPM] + "\n\n";
                                aScriptStep.popupButtons = PopupScreenButtons.None;
                            }
                            else if (x[3] == "ok") aScriptStep.popupButtons = PopupScreenButtons.OK;
                            else throw new Exception("Tutorial.ConvertScriptTextToScriptBook has unknown parameter");
                            // The popup position tokens are whole numbers, converted to a Vector2.
                            int x1 = Convert.ToInt32(x[4]);
                            int y1 = Convert.ToInt32(x[5]);
                            aScriptStep.popupTopLeft = new Vector2(x1, y1);
                            break;

                        // highlight1
                        case "highlight1":
                            // Tokens are x, y, width, height, label, labelX and labelY. The label
                            // must use underscores in place of spaces, because spaces split
                            // tokens.
                            int tempXY = Convert.ToInt32(x[1]);
                            int tempYY = Convert.ToInt32(x[2]);
                            int tempWW = Convert.ToInt32(x[3]);
                            int tempHH = Convert.ToInt32(x[4]);
                            aScriptStep.high1Rect = new Rectangle(tempXY, tempYY, tempWW, tempHH);
                            aScriptStep.high1Desc = FormatString(x[5]);
                            tempXY = Convert.ToInt32(x[6]);
                            tempYY = Convert.ToInt32(x[7]);
                            aScriptStep.high1DescLoc = new Vector2((float)tempXY, (float)tempYY);
                            break;

                        // highlight2
                        case "highlight2":
                            // The temp variables declared under highlight1 are in scope across the
                            // whole switch block, so they are reassigned here rather than declared
                            // again.
                            tempXY = Convert.ToInt32(x[1]);
                            tempYY = Convert.ToInt32(x[2]);
                            tempWW = Convert.ToInt32(x[3]);
                            tempHH = Convert.ToInt32(x[4]);
                            aScriptStep.high2Rect = new Rectangle(tempXY, tempYY, tempWW, tempHH);
                            aScriptStep.high2Desc = FormatString(x[5]);
                            tempXY = Convert.ToInt32(x[6]);
                            tempYY = Convert.ToInt32(x[7]);
                            aScriptStep.high2DescLoc = new Vector2((float)tempXY, (float)tempYY);
                            break;

                        // movecurabs
                        case "movecurabs":
                            // Absolute grid coordinates; these take priority over movecurrel when
                            // both appear in one step.
                            tempXY = Convert.ToInt32(x[1]);
                            tempYY = Convert.ToInt32(x[2]);
                            aScriptStep.cursorLocAbs = new GridCoord(tempXY, tempYY);
                            break;

                        // movecurrel
                        case "movecurrel":
                            tempXY = Convert.ToInt32(x[1]);
                            tempYY = Convert.ToInt32(x[2]);
                            aScriptStep.cursorLocRel = new GridCoord(tempXY, tempYY);
                            break;

                        // select
                        case "select":
                            aScriptStep.selectActor = true;
                            break;

                        // deselectall
                        case "deselectall":
                            aScriptStep.deselectAll = true;
                            break;

                        // drop
                        case "drop":
                            string idString = Convert.ToString(x[1]);
                            // Type names match ActorTypeID ignoring case, so drop cannon and drop
                            // Cannon both work; an unknown name makes Enum.Parse throw
                            // ArgumentException.
                            ActorTypeID actorID = (ActorTypeID)Enum.Parse(typeof(ActorTypeID), idString, true);
                            aScriptStep.dropActorID = actorID;
                            // Only these two enemy types read the extra tokens startX startY homeX
                            // homeY speed.
                            if (aScriptStep.dropActorID == ActorTypeID.Enemy1 || aScriptStep.dropActorID == ActorTypeID.Boss3)
                            {
                                int xst = Convert.ToInt32(x[2]);
                                int yst = Convert.ToInt32(x[3]);
                                aScriptStep.dropActorStart = new GridCoord(xst, yst);
                                int xh = Convert.ToInt32(x[4]);
                                int yh = Convert.ToInt32(x[5]);
                                aScriptStep.dropActorHome = new GridCoord(xh, yh);
                                int speed = Convert.ToInt32(x[6]);
                                aScriptStep.dropActorSpeed = speed;
                            }
                            break;

                        // upgrade
                        case "upgrade":
                            aScriptStep.upgradeActor = true;
                            break;

                        // addexperience
                        case "addexperience":
                            // Any tokens after addexperience are ignored; the field only marks
                            // that the step calls TutorialUpgradeExperience once.
                            aScriptStep.addExperience = 1;
                            break;

                        // adjustmoney
                        case "adjustmoney":
                            // Signed amount; Update treats 0 as a reset rather than an addition.
                            aScriptStep.adjustMoney = Convert.ToInt32(x[1]);
                            break;

                        // end - terminates the step
                        case "end":
                            // end a waits for a popup OK. The timer variants either read seconds
                            // from the next token or use one of the constants at the top of the
                            // class.
                            if (x[1] == "a") aScriptStep.eventMarkingEndOfStep = EventMarkingEndOfStep.ButtonPressA;
                            else if (x[1] == "timer")
                            {
                                aScriptStep.eventMarkingEndOfStep = EventMarkingEndOfStep.Timer;
                                // The invariant culture makes a value like 0.5 parse the same way
                                // on every locale, unlike the Convert.ToInt32 calls above, which
                                // use the current culture.
                                aScriptStep.eventEndOfStepParameter = (float)Convert.ToDouble(x[2], System.Globalization.CultureInfo.InvariantCulture);
                            }
                            else if (x[1] == "timerdemo") { aScriptStep.eventMarkingEndOfStep = EventMarkingEndOfStep.Timer; aScriptStep.eventEndOfStepParameter = timeGapForDemoPlayback; }
                            else if (x[1] == "timerstep") { aScriptStep.eventMarkingEndOfStep = EventMarkingEndOfStep.Timer; aScriptStep.eventEndOfStepParameter = timeGapForStepPlayback; }
                            else if (x[1] == "timersave") { aScriptStep.eventMarkingEndOfStep = EventMarkingEndOfStep.Timer; aScriptStep.eventEndOfStepParameter = timeGapForSavePlayback; }
                            else if (x[1] == "enemy")
                            {
                                aScriptStep.eventMarkingEndOfStep = EventMarkingEndOfStep.EnemyHome;
                                // Number of enemy deaths or arrivals needed before the step ends.
                                aScriptStep.eventEndOfStepParameter = (float)Convert.ToDouble(x[2], System.Globalization.CultureInfo.InvariantCulture);
                            }
                            else if (x[1] == "basetower")
                            {
                                aScriptStep.eventMarkingEndOfStep = EventMarkingEndOfStep.BaseTowerDropped;
                                aScriptStep.eventEndOfStepParameter = (float)Convert.ToDouble(x[2], System.Globalization.CultureInfo.InvariantCulture);
                            }
                            else if (x[1] == "turret")
                            {
                                aScriptStep.eventMarkingEndOfStep = EventMarkingEndOfStep.TurretDropped;
                                aScriptStep.eventEndOfStepParameter = (float)Convert.ToDouble(x[2], System.Globalization.CultureInfo.InvariantCulture);
                            }
                            else throw new Exception("Tutorial.ConvertScriptTextToScriptBook has unknown parameter");
                            break;

                        // autotrigger
                        case "autotrigger":
                            // Makes Update move this step's popup, highlights and end condition
                            // into the delayed slots when the step runs.
                            aScriptStep.autotrigger = true;
                            break;

                        default:
                            // Any unrecognised command word fails the whole parse.
                            throw new Exception("Tutorial.ConvertScriptTextToScriptBook has unknown keyword");
                    }
                }
                // Each line yields one entry here, unless a return above has already ended the
                // parse.
                scriptBook.Add(aScriptStep);
                aScriptStep.Initialise();
            }
        }

        /// <summary>
        /// Turns a script token into display text: underscores become spaces, then the first and
        /// last characters are removed, so "Load_the_cannons" becomes Load the cannons. A token
        /// shorter than two characters makes the second Remove throw ArgumentOutOfRangeException.
        /// </summary>
        private string FormatString(string str)
        {
            // This is simply to stop the parsing thinking there is a sneaky ' ' in the message on the tutorial popup screens
            string returnString;
            returnString = str.Replace('_', ' ');
            returnString = returnString.Remove(0,1);
            returnString = returnString.Remove(returnString.Length - 1, 1);

            return returnString; 
        }

        /// <summary>
        /// Fills the popup bodies in order with i++, so the position of each assignment is its
        /// script index. Embedded newlines break lines, and this class passes the tilde sequences
        /// to the popup unchanged.
        /// </summary>
        private void PrepareScript_MessageBoxTexts()
        {
            // Must equal the number of assignments below; an extra assignment would throw
            // IndexOutOfRangeException.
            scriptBook_MessageBoxTexts = new string[23];
            int i = 0;
            // The N markers count from 1 while indices count from 0, so this first text is popup
            // index 0.
            scriptBook_MessageBoxTexts[i++] =
                    "This short introduction will allow you to get the most out\n" + /* N 1 */
                    "of your visit to these fascinating islands.\n" +
                    "We will first look at how gameplay works, then we'll look at\n" +
                    "the controls, and shortly you will be on your own to try to\n" +
                    "save this island!  You can replay this island, and any other\n" +
                    "island, as often as you like.\n" +
                    "                     ~7Let's get started!~";

            scriptBook_MessageBoxTexts[i++] =
                    "The aim of this game is all about preventing ~7enemy pirates~\n" + /* N 2*/
                    "from crossing your island.  Each time a pirate successfully\n" +
                    "crosses your island, you will lose a life.\n" +
                    "Let's watch some pirates... and remember that when you play\n" +
                    "for real you can ~7zoom in~ to get close ups of the action!";


            scriptBook_MessageBoxTexts[i++] =
                    "Check out your\n" +                                                 /* N 3*/
                    "~7lives~ as the\n" +
                    "enemy pirates\n" +
                    "journey across the\n" +
                    "island from the\n" +
                    "~3green~ flag to\n" +
                    "the ~4red~ flag.";

            scriptBook_MessageBoxTexts[i++] =
                    "Clearly, letting pirates cross your island\n" +                     /* N 4*/
                    "is bad, so what can you do?  It is not\n" +
                    "Pirate Code to just block the exits, but\n" +
                    "you can construct obstacles and weapons\n" +
                    "in the ~7Play Area~.\n" +
                    "You navigate around the ~7Play Area~ with\n" +
                    "the Left Thumbstick [LTHUMB].";

            scriptBook_MessageBoxTexts[i++] =
                    "The obstacles and weapons are managed and\n" +                       /* N 5 */
                    "upgraded by you making selections within\n" +
                    "the ~7Toolbox~.\n" +
                    "You navigate around the ~7Toolbox~ with the\n" +
                    "Right Thumbstick [RTHUMB].";

            scriptBook_MessageBoxTexts[i++] =
                    "Construction of obstacles and weapons costs\n" +                     /* N 6 */
                    "money. Fortunately, when an enemy pirate is\n" +
                    "defeated you collect some money from them,\n" +
                    "and your score will increase.";

            scriptBook_MessageBoxTexts[i++] =
                    "\n" +                                                                /* N 7 */
                    "Tutorial is over, the player will have\n" +
                    "pressed [START] and will play from here.";

            scriptBook_MessageBoxTexts[i++] =
                    "We're almost done!  Here's a summary of the controls:\n" +            /* N 8 */
                    "  Left [LTHUMB] = Move cursor in Play Area\n" +
                    "  Right [RTHUMB] = Move selector in Toolbox\n" +
                    "  [A] = Buy\n" +
                    "  [B] = Sell\n" +
                    "  [X] = Select & upgrade (turrets)\n" +
                    "  [Y] = Pick up & drop from Hold (turrets)\n" +
                    " [DPAD] = Zoom display using D-pad\n" +
                    "You can also view the controls in the Pause menu [BACK].";

            scriptBook_MessageBoxTexts[i++] =
                    "We are now going to build some defences.  We will\n" +                /* N 9 */
                    "build some ~7base towers~ to block the enemy and \n" +
                    "some ~7turrets~ to attack them.\n" +
                    "If we run out of money we can build ~marker~\n" +
                    "towers to mark where we might build next.";

            // Still occupies index 9, so the later entries keep their positions.
            scriptBook_MessageBoxTexts[i++] =
                    "Not used anymore";                                                  /* N 10 */

            scriptBook_MessageBoxTexts[i++] =
                    "Now we have the foundations in place we can use\n" +                   /* N 11 */
                    "the toolbox to select a ~7turret~, and then build\n" +
                    "these turrets to form our defences.\n" +
                    "We will place some now.  Watch this...";


            scriptBook_MessageBoxTexts[i++] =
                    "Here you can see us\n" +                                            /* N 12 */
                    "building base towers\n" +
                    "and turrets using [A].\n" +
                    "\n" +
                    "We can also use [B]\n" +
                    "to sell any item a\n" +
                    "limited number of\n" +
                    "times.";

            scriptBook_MessageBoxTexts[i++] =
                    "Now that we have\n" +                                              /* N 13 */
                    "prepared some\n" +
                    "weapons we can\n" +
                    "stop any pirates\n" +
                    "foolish enough\n" +
                    "to come close.\n" +
                    "Lets bring them\n" +
                    "on!\n" +
                    "Watch this...";

            scriptBook_MessageBoxTexts[i++] =
                    "White dots on the turrets\n" +                                            /* N 14 */
                    "show their ~7upgrade level~.\n" +
                    "Turrets also gain ~7experience~\n" +
                    "through combat, which is shown\n" +
                    "by orange dots.";

            scriptBook_MessageBoxTexts[i++] =
                    "When we run out of pieces of eight whilst\n" +                     /* N 15 */
                    "setting up our island, we can still build\n" +
                    "~7markers~ which we can later use as a\n" +
                    "guide to build real base towers when we\n" +
                    "next have money.\n" +
                    "We can also remove items if we don't\n" +
                    "like where they are by using [B].  Use this\n" +
                    "feature sparingly, it is not unlimited.";

            scriptBook_MessageBoxTexts[i++] =
                    "Here we automatically\n" +                                           /* N 16 */
                    "build ~7markers~ when\n" +
                    "we have no money.\n" +
                    "We can use them later\n" +
                    "as a guide to building.\n" +
                    "The left shoulder [LB]\n" +
                    "toggles their display.";

            scriptBook_MessageBoxTexts[i++] =
                    "Finally, the ~7toolbox tabs~.  These can do\n" +                            /* N 17 */
                    "lots of things like upgrade turrets and\n" +
                    "change the turret targeting.\n" +
                    "They are all pretty self explanatory.";



            // These four empty bodies hold indices 17 to 20 in place, so the last two entries stay
            // at 21 and 22.
            scriptBook_MessageBoxTexts[i++] = "";                                                 /* N 18 */

            scriptBook_MessageBoxTexts[i++] = "";                                                 /* N 19 */

            scriptBook_MessageBoxTexts[i++] = "";                                                 /* N 20 */

            scriptBook_MessageBoxTexts[i++] = "";                                                 /* N 21 */


            scriptBook_MessageBoxTexts[i++] =
                    "So enough of the theory. When this window closes\n" +                /* N 22 */
                    "you'll be given ~7full control~ and can spend \n" +
                    "money on more defences.\n" +
                    "When you are ready to take on the pirate waves\n" +
                    "press [START].  When you are doing well, you can\n" +
                    "also launch any wave early by pressing [START].\n" +
                    "                   ~7Good luck!~";

            // Last entry, index 22; afterwards i is 23, equal to the array length.
            scriptBook_MessageBoxTexts[i++] =
                    "On some islands you will see an~4 X~ marked on \n" +                 /* N 23 */
                    "the ground.  This~4 X~ shows you where there is\n" +
                    "some ~7buried treasure~.  Direct the enemy to  \n" +
                    "travel over this spot and good things happen!  ";

        }
    }
}
