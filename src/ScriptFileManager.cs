#region File Description
//-----------------------------------------------------------------------------
// ScriptFileManager.cs
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using System;
using System.IO;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;
using Xbox = EasyStorage;

#endregion


namespace HornSwaggerRTS
{
    /// <summary>
    /// A component that initialises the EasyStorage.SharedSaveDevice and
    /// records and plays back tutorial scripts
    /// </summary>
    public class ScriptFileManager : GameComponent
    {
        #region Fields

        /// <summary>
        /// Full path of the script file in use. Record or Playback sets it, and every WriteStep
        /// method shares it. It is null until one of those two has run, and the WriteStep methods
        /// append to whatever file it names at that moment.
        /// </summary>
        static string currentFullpath;

        /// <summary>
        /// Save-device helper passed in by the constructor. Initialize subscribes to its
        /// DeviceSelected event and asks it to prompt for a device.
        /// </summary>
        Xbox.SharedSaveDevice storageDeviceManager;
        /// <summary>
        /// Static so the static Record and Playback methods can reach it. It stays null until the
        /// DeviceSelected handler copies the chosen device in.
        /// </summary>
        static StorageDevice storageDevice;

        /// <summary>
        /// Script lines handed out by GetScript. Each Playback method replaces the whole array, so
        /// the last one called decides which script is read.
        /// </summary>
        static string[] scriptBook_Text;

        /// <summary>
        /// Points at the most recently constructed instance, set in the constructor.
        /// </summary>
        public static ScriptFileManager self;

        #endregion

        #region Initialization

        // Constructor
        public ScriptFileManager(Game game, Xbox.SharedSaveDevice storageDeviceManager)
            : base(game)
        {
            this.storageDeviceManager = storageDeviceManager;
            self = this;
        }

        /// <summary>
        /// Prepares a new recording: it finds the file inside the storage container, moves any
        /// existing recording aside, and turns recording on so later WriteStep calls can append to
        /// it. For filename "level1" the target is "level1.txt" in the container folder, and any
        /// earlier copy is kept as "level1.old".
        /// </summary>
        public static void Record(string filename)
        {
            // Recording needs the device chosen through the prompt. Without one, or if it has been
            // disconnected, no container path can be obtained.
            if (storageDevice == null || !storageDevice.IsConnected)
                throw new Exception("Cannot record as no storage device");

            // The container is opened only to learn its folder path and is disposed at once. All
            // later file work goes through System.IO on that path.
            StorageContainer container = storageDevice.OpenContainer(StaticHub.containerName);
            currentFullpath = Path.Combine(container.Path, filename);
            // Path.ChangeExtension replaces any extension the caller gave, so "demo.dat" and
            // "demo" both become "demo.txt".
            currentFullpath = Path.ChangeExtension(currentFullpath, "txt");
            container.Dispose();

            // An existing recording is not appended to. It is copied to a .old file and then
            // deleted, so the first WriteStep call starts an empty file.
            if (File.Exists(currentFullpath))
            {
                string tempPath = Path.ChangeExtension(currentFullpath, "old");
                // File.Copy without the overwrite flag throws when the destination exists, so an
                // older backup is deleted first; only one backup generation is kept.
                if (File.Exists(tempPath))
                    File.Delete(tempPath);

                File.Copy(currentFullpath, tempPath);
                File.Delete(currentFullpath);
            }

            // Sets the shared flag that marks recording as on. The WriteStep methods here do not
            // read it and append whenever they are called.
            StaticHub.tutorialScriptRecordingIsOn = true;
        }

        /// <summary>
        /// Loads a script from a recorded text file into scriptBook_Text and turns the tutorial on.
        /// It builds the path the same way as Record, so a file recorded under "level1" is read
        /// back from "level1.txt". A null maxWaves is stored as 999, the value the built-in scripts
        /// also use.
        /// </summary>
        public static void Playback(string filename, int? maxWaves)
        {
            StorageContainer container = storageDevice.OpenContainer(StaticHub.containerName);
            currentFullpath = Path.Combine(container.Path, filename);
            currentFullpath = Path.ChangeExtension(currentFullpath, "txt");
            container.Dispose();

            // A missing file stops here, before any tutorial flag is changed, so a failed playback
            // leaves those flags as they were.
            if (!File.Exists(currentFullpath))
                throw new Exception("Playback file does not exist");

            //tutorial
            if (maxWaves == null)
                StaticHub.tutorialPlaybackMaxWaves = 999;
            else
                StaticHub.tutorialPlaybackMaxWaves = maxWaves.Value;

            StaticHub.tutorialIsActive = true;

            // Fixed capacity of 10000 lines. Slots past the last kept line stay null, so readers
            // of GetScript see null entries after the script ends rather than a shorter array.
            scriptBook_Text = new string[10000];
            using (StreamReader reader = new StreamReader(currentFullpath))
            {
                string line;
                int row = 0;
                while ((line = reader.ReadLine()) != null)
                {

                    // Trim the line and remove any empty or "comment" lines
                    line = line.Trim();
                    // Blank lines and lines starting with "//" are dropped after trimming, so
                    // indented comments are skipped too. The length test keeps Substring from
                    // throwing on a one-character line such as "x", which is kept.
                    if (line != "")
                        if (line.Length < 2 || line.Substring(0, 2) != "//")
                        {
                            // row advances only for kept lines, so the array holds the script
                            // packed from index 0 with no gaps.
                            scriptBook_Text[row] = line;
                            row++;
                        }
                }
            }

        }

        /// <summary>
        /// For the specific purpose of just exaplaining about the treasure
        /// </summary>
        public static void Playback_IntroToTreasure()
        {
            // Unlike file playback, this does not touch currentFullpath or storage. It installs a
            // short in-memory script whose array is exactly as long as its lines, with no trailing
            // null slots.
            StaticHub.tutorialPlaybackMaxWaves = 999;
            StaticHub.tutorialIsActive = true;

            // Each line holds comma-separated steps in the same command words the WriteStep
            // methods produce, and each of these four lines carries an "end" step.
            scriptBook_Text = new string[]{
                        "controls off,  end timer 2", //giving time to recognise that treasure there
                        "popup \'Look_Out_for_Buried_Treasure!\' 22 ok 220 100,  end a",               
                        "popup \'Buried_Treasure\' 23 ok 470 200,  highlight1 203 272 40 40  \'Treasure\' 190 200,   end a",
                        "controls on, end timerstep",
                        };

        }

        /// <summary>
        /// Installs the full built-in tutorial script with the same flags as
        /// Playback_IntroToTreasure, again without reading any file.
        /// </summary>
        public static void Playback_Tutorial()
        {
            StaticHub.tutorialPlaybackMaxWaves = 999;
            StaticHub.tutorialIsActive = true;

            // The #region lines and // comments inside this initializer are handled by the
            // compiler and do not become elements; only the string literals are script lines, kept
            // in order. Some lines, such as "adjustmoney 900", carry no end step.
            scriptBook_Text = new string[] {
                        //start scenario - do intro text
                        "controls off,  end timer 2",  //give two secs for loading
                        "popup \'Welcome_to_Horn_Swaggle_Islands!\' 1 ok 220 150,  end a",                        
                        #region "start level 1"

                        "end timerstep",  //wait for kid to accept and start us off again in gameloop                      

                        "popup \'Demo\' 2 noneok 900 80,  highlight1 740 55 115 40 \'Lives_Left\' 620 90,  end enemy 3, autotrigger", //pause until 3 enemies are killed        
                        "drop e1 12 18 35 30 55,  end timer 1",// pirates in normal seed position and direction
                        "drop b3 13 18 35 30 61,  end timer 1",
                        "drop e1 12 18 35 30 63,  end enemy 3",            
                        "popup \'Demo\' 2 ok 900 80,  highlight1 740 55 115 40 \'Lives_Left\' 620 90,  end a",  //pause until user resumes                        
                        "end timerstep", //wait for kid to accept and resume

                        #endregion
                        #region "start level 2"

                        //show and explain playground area
                        "popup \'Play_Area\' 3 noneok  200 95,  end timer 3", //give a second, to emphasise highlight
                        "popup \'Play_Area\' 3 ok      200 95,  highlight1 100 50 800 580  \'Play_Area\' 300 565,   end a",

                        //show and explain tool box area
                        "popup \'Toolbox\'   4 ok      200 150, highlight1 900 110 265 545 \'Toolbox\'   1015 120,  end a",
                        
                        //show and explain top-bar area
                        "end timerstep",

                        "popup \'Score_and_Money\' 5 ok 210 180,  highlight1 115 55 135 40 \'Score\' 180 90, highlight2 620 55 115 40 \'Money\' 590 90, end a",
                        "adjustmoney 900",
                        "end timerstep", //wait for kid to accept and resume after tooltips

                        #endregion
                        #region "start level 3"

                        //explain towers, guns, turret panel
                        "popup \'Constructing_Defences\' 8 ok 150 290,  highlight1 910 120 120 55 \'Base_Towers\' 685 120,  highlight2 910 170 230 90 \'Turrets\' 770 187,  end a",
                        "end timerstep",

                        #endregion
                        #region "do the placing and upgrading deeds (speedup)"
                        
                        "popup \'Demo\' 11 noneok 880 130,  end turret 6, autotrigger",

                        "movecurabs 17 29, end timerdemo", //1
                        "drop baseTowerL, end timerdemo",
                        "deselectall, end timerdemo",

                        "movecurabs 18 28, end timerdemo", //2
                        "drop baseTowerL, end timerdemo",
                        "deselectall, end timerdemo",

                        "movecurabs 19 26, end timerdemo", //3
                        "drop baseTowerL, end timerdemo",
                        "deselectall, end timerdemo",

                        "movecurabs 20 25, end timerdemo", //4
                        "drop baseTowerS, end timerdemo",
                        "deselectall, end timerdemo",

                        "movecurabs 20 24, end timerdemo", //5
                        "drop baseTowerS, end timerdemo",
                        "deselectall, end timerdemo",

                        "movecurabs 20 22, end timerdemo", //6
                        "drop baseTowerL, end timerdemo",
                        "deselectall, end timerdemo",

                        "movecurabs 20 22, end timerdemo", //7
                        "drop gun, end timerdemo",
                        "deselectall, end timerdemo",

                        "movecurabs 21 21, end timerdemo", //8
                        "drop baseTowerL, end timerdemo",
                        "deselectall, end timerdemo",

                        "movecurabs 22 20, end timerdemo", //9
                        "drop baseTowerL, end timerdemo",
                        "deselectall, end timerdemo",

                        "movecurabs 22 20, end timerdemo", //10
                        "drop gun, end timerdemo",
                        "deselectall, end timerdemo",

                        "movecurabs 23 19, end timerdemo", //11
                        "drop baseTowerL, end timerdemo",
                        "deselectall, end timerdemo",

                        "movecurabs 24 18, end timerdemo", //12
                        "drop baseTowerL, end timerdemo",
                        "deselectall, end timerdemo",

                        "movecurabs 24 18, end timerdemo", //13
                        "drop gun, end timerdemo",
                        "deselectall, end timerdemo",

                        "movecurabs 25 17, end timerdemo", //14
                        "drop baseTowerS, end timerdemo",
                        "deselectall, end timerdemo",

                        "movecurabs 25 16, end timerdemo", //15
                        "drop baseTowerS, end timerdemo",
                        "deselectall, end timerdemo",

                        "movecurabs 20 22, end timerdemo", //16
                        "select, end timerdemo",
                        "upgrade, end timerdemo",
                        "upgrade, end timerdemo",
                        "deselectall, end timerdemo",

                        "movecurabs 22 20, end timerdemo", //17 
                        "select, end timerdemo",
                        "upgrade, end timerdemo",
                        "upgrade, end timerdemo",
                        "deselectall, end timerdemo",

                        "movecurabs 24 18, end timerdemo", //18 
                        "select, end timerdemo",
                        "upgrade, end timerdemo",
                        "upgrade, end timerdemo",
                        "deselectall, end timerdemo",

                        "movecurabs 25 14, end timerdemo", //19
                        "drop baseTowerL, end timerdemo",
                        "deselectall, end timerdemo",

                        "movecurabs 25 14, end timerdemo", //20
                        "drop cannon, end timerdemo",
                        "deselectall, end timerdemo",

                        "movecurabs 25 14, end timerdemo", //21
                        "select, end timerdemo",
                        "upgrade, end timerdemo",
                        "upgrade, end timerdemo",
                        "upgrade, end timerdemo",
                        "deselectall, end timerdemo",

                        "movecurabs 29 14, end timerdemo", //22
                        "drop baseTowerL, end timerdemo",
                        "deselectall, end timerdemo",

                        "movecurabs 29 14, end timerdemo", //23
                        "drop crowsNest, end timerdemo",
                        "deselectall, end timerdemo",

                        "movecurabs 27 22, end timerdemo", //24
                        "drop baseTowerL, end timerdemo",
                        "deselectall, end timerdemo",

                        "movecurabs 27 22, end timerdemo", //25
                        "drop crowsNest, end timerdemo",
                        "deselectall, end timerdemo",

                        "movecurabs 18 28, end timerdemo", //26
                        "drop crowsNest, end timerdemo",
                        "select, end timerdemo",
                        "upgrade, end timerdemo",
                        "deselectall, end timerdemo",
                        #endregion
                        #region "get pirates to destroy them"

                        "popup \'Stopping_Enemies\' 12 noneok 900 80, end enemy 7, autotrigger", //wait all pirates stopped
                        "drop e1 12 18 35 30 40, end timer 1",
                        "drop e1 13 18 35 30 45, end timer 1",
                        "drop e1 12 18 35 30 50, end timer 0.5",
                        "drop e1 13 18 35 30 40, end timer 0.5",
                        "drop e1 12 18 35 30 45, end timer 0.5",
                        "drop e1 13 18 35 30 45, end timer 0.5",
                        "drop e1 12 18 35 30 50, end timer 11",
                        #endregion
                        #region "start explaining extras"

                        #region "tooltip turret lvl"

                        "popup \'Look_Out_for_Buried_Treasure!\' 22 ok 160 300,  highlight1 744 239 40 40  \'Treasure\' 590 220, end a",
                        "end timerstep",

                        "popup \'Turret_Level_and_Experience\' 13 ok 700 180, highlight1 320 494 48 48 \'_\' 0 0, highlight2 443 244 48 48 \'_\' 0 0, end a",
                        "end timerstep",
                        #endregion

                        #region "tooltip toolbox (Hulk) tabs"

                        "popup \'Toolbox_tabs\'   16 ok   175 225,  highlight1 900 255 265 390 \'Toolbox_tabs\'  915 578,  end a",
                        "end timerstep",

                        #endregion
                        #endregion
                        "popup \'Controls_Summary\' 7 ok 150 80,  end a",
                        "end timerstep",

                        "popup \'You_are_now_in_charge\' 21 ok     220 100, end a",
                        #region "readying for gameplay"

                        //startup stats
                        "adjustmoney 0",
                        "adjustmoney 300",

                        #endregion
                        "controls on,  end timerstep" //keep paused, no wave 0
                        //back to game mode
	
	                    };
        }

        #endregion


        #region Update and Draw

        /// <summary>
        /// Finished initialising the Context.  Reaching out to the user
        /// to get the device to use.
        /// </summary>
        public override void Initialize()
        {
            //hook events
            storageDeviceManager.DeviceSelected += new EventHandler(storageDeviceManager_DeviceSelected);

            //get user going
            storageDeviceManager.PromptForDevice();
        }


        /// <summary>
        /// When the storage device is selected this is called
        /// </summary>
        private void storageDeviceManager_DeviceSelected(object sender, EventArgs e)
        {
            // Copies the chosen device into the static field that Record and Playback use. Until
            // this event fires, Record throws.
            storageDevice = storageDeviceManager.Device;
        }


        /// <summary>
        /// Adds nothing to the base update; all work in this class happens through the static
        /// methods.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }

        #endregion


        #region Methods


        /// <summary>
        /// Returns the array itself, not a copy, so changes the caller makes show in later calls.
        /// It is null until one of the Playback methods has run.
        /// </summary>
        public static string[] GetScript()
        {
            return scriptBook_Text;
        }

        /// <summary>
        /// Appends one placement step as three lines. For startPosition (17, 29) and actorString
        /// "baseTowerL" it writes "movecurabs 17 29", "drop baseTowerL" and "deselectall". That is
        /// the same shape as the placing steps in Playback_Tutorial, but without end steps. Record
        /// must already have set currentFullpath.
        /// </summary>
        public static void WriteStep_Drop(GridCoord startPosition, string actorString)
        {
            // File.AppendText creates the file if needed. The using block closes it after each
            // step, so every step is flushed to disk and the file is not held open between calls.
            using (StreamWriter write = File.AppendText(currentFullpath))
            {
                string row;
                row = "movecurabs " + startPosition.X.ToString() + " " + startPosition.Y.ToString();
                write.WriteLine(row);

                row = "drop " + actorString;
                write.WriteLine(row);

                row = "deselectall";
                write.WriteLine(row);
            }
        }

        /// <summary>
        /// Appends one upgrade step as move, select, upgrade, deselectall. Each call records a
        /// single upgrade, so two upgrades of one turret need two calls, each repeating the move
        /// and select.
        /// </summary>
        public static void WriteStep_Upgrade(GridCoord startPosition)
        {
            using (StreamWriter write = File.AppendText(currentFullpath))
            {
                string row;
                row = "movecurabs " + startPosition.X.ToString() + " " + startPosition.Y.ToString();
                write.WriteLine(row);
                row = "select";
                write.WriteLine(row);

                row = "upgrade";
                write.WriteLine(row);

                row = "deselectall";
                write.WriteLine(row);
            }
        }

        /// <summary>
        /// Same shape as WriteStep_Upgrade, but with an addexperience line in place of upgrade.
        /// </summary>
        public static void WriteStep_AddExperience(GridCoord startPosition)
        {

            using (StreamWriter write = File.AppendText(currentFullpath))
            {
                string row;
                row = "movecurabs " + startPosition.X.ToString() + " " + startPosition.Y.ToString();
                write.WriteLine(row);
                row = "select";
                write.WriteLine(row);

                row = "addexperience";
                write.WriteLine(row);

                row = "deselectall";
                write.WriteLine(row);
            }
        }

        /// <summary>
        /// Appends a single line; for waveNum 3 it writes "wave 3".
        /// </summary>
        public static void WriteStep_Wave(int waveNum)
        {

            using (StreamWriter write = File.AppendText(currentFullpath))
            {
                string row;
                row = "wave " + waveNum.ToString();
                write.WriteLine(row);
            }
        }

        #endregion
    }
}
