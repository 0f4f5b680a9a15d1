using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using EasyStorage;


namespace HornSwaggerRTS
{
    /// <summary>
    /// Holds parallel arrays indexed by the 0-based level number. Every array is expected to have
    /// Count entries.
    /// </summary>
    [Serializable()]
    public struct HighScoreData
    {
        public LevelPlayStatus[] Status;
        public string[] PlayerName;
        public int[] Score;
        public DateTime[] CreateDate;
        public int Count;

        public HighScoreData(int count)
        {
            Status = new LevelPlayStatus[count];
            PlayerName = new string[count];
            Score = new int[count];
            CreateDate = new DateTime[count];
            Count = count;
        }
    }


    public class GameFileManager : GameComponent
    {

        #region Fields

        private readonly string highScoresFilename = "highscores.xml";

        private readonly string containerName = "HornSwaggleV2";

        private HighScoreData highScoreData;
        private bool savedDataIsDefault;
        private bool needToTellPlayerGameIsComplete;
        private bool needToTellPlayerNewLevelsAvailable;

        private SharedSaveDevice sharedSaveDevice;

        #endregion


        #region Properties

        /// <summary>
        /// Stored level data
        /// </summary>
        public HighScoreData HighScoreData { get { return highScoreData; } }

        /// <summary>
        /// Did we smoothly read the saved data, or did we fall back to defaults?
        /// </summary>
        public bool SavedDataIsDefault { get { return savedDataIsDefault; } }

        /// <summary>
        /// Has completion happened since acknowledgment was received?
        /// </summary>
        public bool NeedToTellPlayerGameIsComplete { get { return needToTellPlayerGameIsComplete; } }

        /// <summary>
        /// Has unlocking happened since acknowledgment was received?
        /// </summary>
        public bool NeedToTellPlayerNewLevelsAvailable { get { return needToTellPlayerNewLevelsAvailable; } }

        #endregion


        #region Initialization and update routines

        /// <summary>
        /// Constructor,  places GameFileManager object in the game.Service collection
        /// </summary>
        /// <param name="game"></param>
        public GameFileManager(Game game, SharedSaveDevice sharedSaveDevice)
            : base(game)
        {
            this.sharedSaveDevice = sharedSaveDevice;
            // Registered as a service so that other components can fetch this instance by its
            // type.
            game.Services.AddService(typeof(GameFileManager), this);
        }


        public override void Initialize()
        {
            base.Initialize();
            // Register event handlers for the save device

            sharedSaveDevice.DeviceSelected += (s, e) => storageDeviceManager_DeviceSelected(s, e);
            // Cancelling the device picker still leaves defaults in memory, so the game can run
            // without storage.
            sharedSaveDevice.DeviceSelectorCanceled += (s, e) => storageDeviceManager_DeviceSelectorCanceled(s, e);
            
        }


        void storageDeviceManager_DeviceSelectorCanceled(object sender, SaveDeviceEventArgs e)
        {
            CreateDefaultSaveFile();
        }

        private void storageDeviceManager_DeviceSelected(object sender, System.EventArgs e)
        {
            // A missing file is treated the same as a first run, so defaults are created and
            // written.
            bool foundit = sharedSaveDevice.FileExists(highScoresFilename);

            if (!foundit)
            {
                CreateDefaultSaveFile();
            }
            else
            {
                LoadHighScores();
            }
        }


        private void CreateDefaultSaveFile()
        {
            // The first four entries are set by hand below, so numberOfLevels has to be at least
            // 4.
            HighScoreData defaultData = new HighScoreData(StaticHub.numberOfLevels);

            defaultData.Status[0] = LevelPlayStatus.unlocked;
            defaultData.PlayerName[0] = "Horn Swaggle Islands";
            defaultData.Score[0] = 0;
            defaultData.CreateDate[0] = DateTime.Now;

            defaultData.Status[1] = LevelPlayStatus.unlocked;
            defaultData.PlayerName[1] = "Horn Swaggle Islands";
            defaultData.Score[1] = 0;
            defaultData.CreateDate[1] = DateTime.Now;

            defaultData.Status[2] = LevelPlayStatus.unlocked;
            defaultData.PlayerName[2] = "Horn Swaggle Islands";
            defaultData.Score[2] = 0;
            defaultData.CreateDate[2] = DateTime.Now;

            defaultData.Status[3] = LevelPlayStatus.unlocked;
            defaultData.PlayerName[3] = "Horn Swaggle Islands";
            defaultData.Score[3] = 0;
            defaultData.CreateDate[3] = DateTime.Now;

            // Every level after the first four starts locked, and the unlock logic in
            // MarkLevelCompleted opens them group by group.
            for (int myLevel = 4; myLevel < StaticHub.numberOfLevels; myLevel++)
            {
                defaultData.Status[myLevel] = LevelPlayStatus.locked;
                defaultData.PlayerName[myLevel] = "Davey Jones";
                defaultData.Score[myLevel] = 0;
                defaultData.CreateDate[myLevel] = DateTime.Now;
            }

            defaultData.Count = StaticHub.numberOfLevels;

            highScoreData = defaultData;

            // If there is no storage device or the write fails, SaveHighScores returns quietly, so
            // the defaults may exist only in memory while savedDataIsDefault still becomes true.
            SaveHighScores();
            savedDataIsDefault = true;

            // these are defaults that might be changed in the in-game configuration screen
            StaticHub.isNightmareEnabled = false;
            StaticHub.currentDifficulty = DifficultySetting.Captain;
            StaticHub.lastLevelPlayed = 1;

        }


        /// <summary>
        /// Called automatically by Game's update
        /// </summary>
        /// <param name="gameTime"></param>
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }

        #endregion


        #region Mechanics


        /// <summary>
        /// Save the highScoreData object as an XML file.
        /// </summary>
        private void SaveHighScores()
        {
            if (!sharedSaveDevice.HasValidStorageDevice)
            {
                Logging.WriteLine("==> In GameFileManager.SaveHighScore no storageDevice so skipping save");
                return;
            }

            try
            {
                // EasyStorage hands over a StreamWriter, but the serializer writes straight to its
                // BaseStream.
                sharedSaveDevice.Save(highScoresFilename, AMethodThatNeedsAStreamWriter);

            }
            catch
            {
                Logging.WriteLine("==> Error in GameFileManager.SaveHighScores, probably nothing was saved");
                // Actually, it is always probable something as simple as a permissions problem will cause an exception. 
                // In some cases the user may not have permissions to read/write a local directory, in which case there is no 
                // reason to pester the user when the user's request is actually playing games with friends or whatever.
                // It is not imperative that the initial high scores are saved, it merely provides a nicer user experience.
            }
        }

        private void AMethodThatNeedsAStreamWriter(StreamWriter writer)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(HighScoreData));
            serializer.Serialize(writer.BaseStream, highScoreData);
        }

        private void AMethodThatNeedsAStreamReader(StreamReader reader)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(HighScoreData));
            // Replaces the whole structure, including Count, with what was in the file. Array
            // lengths come from the file; LoadHighScores checks them against numberOfLevels.
            highScoreData = (HighScoreData)serializer.Deserialize((System.IO.Stream)reader.BaseStream);
        }

        /// <summary>
        /// Load the highScoresFilename and deserialize it into the highScoreData structure.
        /// </summary>
        private void LoadHighScores()
        {
            if (!sharedSaveDevice.HasValidStorageDevice)
            {
                Logging.WriteLine("==> In GameFileManager.LoadHighScore no storageDevice so skipping load");
                CreateDefaultSaveFile();
                return;
            }

            bool isLoadSuccessful = true;

            try
            {
                // Any exception from opening or parsing the file lands in the catch, and the
                // stored file is then overwritten with defaults.
                sharedSaveDevice.Load(highScoresFilename, AMethodThatNeedsAStreamReader);

                if (highScoreData.Status == null || highScoreData.Status.Length < StaticHub.numberOfLevels ||
                    highScoreData.PlayerName == null || highScoreData.PlayerName.Length < StaticHub.numberOfLevels ||
                    highScoreData.Score == null || highScoreData.Score.Length < StaticHub.numberOfLevels ||
                    highScoreData.CreateDate == null || highScoreData.CreateDate.Length < StaticHub.numberOfLevels)
                {
                    isLoadSuccessful = false;
                    Logging.WriteLine("==> In GameFileManager.LoadHighScores, stored level count does not match, file is overwritten with default file");
                }
            }
            catch               
            {
                isLoadSuccessful = false;
                Logging.WriteLine("==> Error in GameFileManager.LoadHighScores, possible corrupt XML file is overwritten with default file");
            }

            if (isLoadSuccessful)
            {
                savedDataIsDefault = false;
            }
            else
            {
                CreateDefaultSaveFile();
            }

            // Runs after either path, so completion and the next level are worked out from
            // whatever data ended up in memory.
            if (IsGameComplete())
            {
                StaticHub.isNightmareEnabled = true;
            }

            // Stored as the 1-based level number.
            StaticHub.lastLevelPlayed = LowestOpenAndIncompleteLevel();
        }


        public void DeleteHighScores()
        {
            // Builds the path from the title location, not from the shared save device that Save
            // and Load go through.
            string filePath = System.IO.Path.Combine(StorageContainer.TitleLocation, highScoresFilename);

            if (File.Exists(filePath))
            {
                try
                {
                    File.Delete(filePath);
                }
                catch
                {
                    Logging.WriteLine("==> Error in GameFileManager.DeleteHighScores, probably nothing was deleted");
                }
            }

            // CreateDefaultSaveFile already saves, so the call after it writes the same defaults a
            // second time.
            CreateDefaultSaveFile();
            SaveHighScores();
        }

        /// <summary>
        /// When a player successfully beats a level, this routine is called to record progress
        /// </summary>
        /// <param name="levelExternalNumber"></param>
        public void MarkLevelCompleted(int levelExternalNumber, int score)
        {
            // Taken before this level is marked, so that the completion notice is raised only on
            // the call that finishes the last level and not on replays afterwards.
            bool wasGameComplete = IsGameComplete();
            // Callers number levels from 1 and the arrays from 0, so external level 1 is index 0.
            int internalLevelNumber = levelExternalNumber - 1;

            // A completed level is never reset to unlocked here, even if it is replayed.
            highScoreData.Status[internalLevelNumber] = LevelPlayStatus.completed; // even if it was played before

            #region Unlock code

            // search the array for a group that occupies the first StaticHub.numberOfLevels_PerUnlockGroup positions
            // and are all equal to complete, in which case search forward to find the first level not unlocked yet
            // and then unlock that level and the remaining levels of that group.

            int? indexOfFirstLevelToUnlock = null; // no unlocked level is available when integer is null
            int batchGroupIndex = 0;
            while (batchGroupIndex < StaticHub.numberOfLevels)
            {
                bool isBatchGroupComplete = true;
                // Checks every slot from batchGroupIndex up to one group-size further, so
                // numberOfLevels is expected to be a whole multiple of
                // numberOfLevels_PerUnlockGroup; otherwise the last group reads past the end of
                // Status.
                for (int myLevel = batchGroupIndex; myLevel < batchGroupIndex + StaticHub.numberOfLevels_PerUnlockGroup; myLevel++)
                {
                    if (highScoreData.Status[myLevel] != LevelPlayStatus.completed)
                    {
                        isBatchGroupComplete = false;
                    }
                }

                if (isBatchGroupComplete)
                {
                    int newLevelToUnlock = batchGroupIndex + StaticHub.numberOfLevels_PerUnlockGroup;
                    // Only a following group whose first level is still locked counts, so a batch
                    // that has already been opened is never opened again. With 4 levels per group
                    // and 12 levels, once 0 to 3 are all completed and level 4 is locked, index 4
                    // is chosen.
                    if ((newLevelToUnlock < StaticHub.numberOfLevels) && (LevelPlayStatus.locked == highScoreData.Status[newLevelToUnlock]))
                    {
                        // The scan keeps going after a match, so if several finished groups
                        // qualify, the highest one is the one unlocked.
                        indexOfFirstLevelToUnlock = newLevelToUnlock;
                    }
                }
                batchGroupIndex = batchGroupIndex + StaticHub.numberOfLevels_PerUnlockGroup;
            }


            if (indexOfFirstLevelToUnlock.HasValue)
            {
                for (int myLevel = 0; myLevel < StaticHub.numberOfLevels_PerUnlockGroup; myLevel++)
                {
                    // Unlocks a whole group starting at the chosen index, for example 4, 5, 6 and
                    // 7, whatever state each of those levels was in.
                    highScoreData.Status[indexOfFirstLevelToUnlock.Value + myLevel] = LevelPlayStatus.unlocked;
                }

                needToTellPlayerNewLevelsAvailable = true;
            }


            #endregion

            // The following code implements the completed game flag
            if (!wasGameComplete && IsGameComplete())
            {
                needToTellPlayerGameIsComplete = true;
            }


            // Uses >=, so an equal score still replaces the stored name and date. The file is only
            // written when this branch runs, so unlocks from a lower score stay in memory until a
            // later save.
            if (score >= highScoreData.Score[internalLevelNumber])
            {
                highScoreData.PlayerName[internalLevelNumber] = MainMenuScreen.GetPlayerName((PlayerIndex)InputState.playerIndex);
                highScoreData.Score[internalLevelNumber] = score;
                highScoreData.CreateDate[internalLevelNumber] = DateTime.Now;

                SaveHighScores();
            }

        }

        /// <summary>
        /// Did the player complete all of the levels?
        /// </summary>
        /// <returns></returns>
        private bool IsGameComplete()
        {
            // Every level has to be completed. A single level that is locked or only unlocked
            // makes this false.
            bool isGameComplete = true;

            for (int checkLevel = 0; checkLevel < StaticHub.numberOfLevels; checkLevel++)
            {
                if (highScoreData.Status[checkLevel] != LevelPlayStatus.completed)
                {
                    isGameComplete = false;
                }
            }

            return isGameComplete;
        }

        /// <summary>
        /// Tells us what the lowest level is with an unlocked but not completed status
        /// </summary>
        /// <returns></returns>
        private int LowestOpenAndIncompleteLevel()
        {
            int levelToReturn = 0;
            int completedCounter = 0;
            // Walks down from the last level, so the unlocked level that is assigned last is the
            // lowest index. If no level is unlocked, the result stays at index 0.
            for (int myLevel = StaticHub.numberOfLevels - 1; myLevel >= 0; myLevel--)
            {
                if (highScoreData.Status[myLevel] == LevelPlayStatus.unlocked)
                {
                    levelToReturn = myLevel;
                }

                if (highScoreData.Status[myLevel] == LevelPlayStatus.completed)
                {
                    completedCounter++;
                }
            }

            // When every level is completed there is no open level to return, so the fixed value 2
            // is returned instead.
            if (completedCounter == StaticHub.numberOfLevels)
            {
                return 2;
            }

            // Converted back to the 1-based external number, so index 4 becomes level 5.
            return levelToReturn + 1;
        }

        /// <summary>
        /// After the player acknowledges an unlocking event, this method tells the file flags that this has happened.
        /// </summary>
        public void AcknowledgeNewLevelsAvailable()
        {
            needToTellPlayerNewLevelsAvailable = false;
        }

        public void AcknowledgeGameIsComplete()
        {
            needToTellPlayerGameIsComplete = false;
        }

        #endregion
    }
}
