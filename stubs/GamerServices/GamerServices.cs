//-----------------------------------------------------------------------------
// GamerServices.cs
//
// Stands in for XNA 3.1's Microsoft.Xna.Framework.GamerServices, which MonoGame
// does not have. Xbox LIVE sign-in and the marketplace are NOT rebuilt: nobody is
// ever signed in, and the marketplace and sign-in panes show nothing. The game
// stays an unpaid trial (Guide.IsTrialMode is always true). The storage device selector has a
// single device to offer (the folder the Storage stand-in keeps containers in), so
// it picks that device at once and calls back.
//-----------------------------------------------------------------------------

using System;
using System.Collections.Generic;
using System.Threading;
using Microsoft.Xna.Framework.Storage;

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// The system interface: trial state, the storage device selector and the
    /// (empty) LIVE panes.
    /// </summary>
    public static class Guide
    {
        /// <summary>
        /// True while the game is the unpaid trial. Nothing in the game can buy the full
        /// version here, so it always is.
        /// </summary>
        public static bool IsTrialMode
        {
            get { return true; }
        }

        /// <summary>
        /// Whether a Guide pane is on screen. None ever is: the selector closes in the
        /// same call that opens it and the LIVE panes show nothing.
        /// </summary>
        public static bool IsVisible
        {
            get { return false; }
        }

        /// <summary>
        /// The marketplace is not rebuilt; nothing is shown and nothing is bought.
        /// </summary>
        public static void ShowMarketplace(PlayerIndex player)
        {
        }

        /// <summary>
        /// LIVE sign-in is not rebuilt; nothing is shown and nobody signs in.
        /// </summary>
        public static void ShowSignIn(int paneCount, bool onlineOnly)
        {
        }

        /// <summary>
        /// Opens the storage device selector for any player.
        /// </summary>
        public static IAsyncResult BeginShowStorageDeviceSelector(AsyncCallback callback, object state)
        {
            return ShowStorageDeviceSelector(callback, state);
        }

        /// <summary>
        /// Opens the storage device selector for one player. Every player sees the same
        /// single device here, so the player makes no difference to the choice.
        /// </summary>
        public static IAsyncResult BeginShowStorageDeviceSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            return ShowStorageDeviceSelector(callback, state);
        }

        /// <summary>
        /// The device chosen in the selector, or null when none could be chosen (the
        /// save folder can't be reached).
        /// </summary>
        public static StorageDevice EndShowStorageDeviceSelector(IAsyncResult result)
        {
            SelectorResult selectorResult = result as SelectorResult;
            if (selectorResult == null)
                throw new ArgumentException("Not a result of BeginShowStorageDeviceSelector.", "result");

            return selectorResult.Device;
        }

        private static IAsyncResult ShowStorageDeviceSelector(AsyncCallback callback, object state)
        {
            // Only one device to pick, so the choice is made right here. A device whose
            // folder can't be made is not offered, which reads as a cancelled selector.
            StorageDevice device = new StorageDevice();
            SelectorResult result = new SelectorResult(device.IsConnected ? device : null, state);

            // Called before returning, as XNA does when an operation completes
            // synchronously (CompletedSynchronously is true).
            if (callback != null)
                callback(result);

            return result;
        }

        /// <summary>
        /// The finished selector operation; it carries the chosen device to
        /// EndShowStorageDeviceSelector.
        /// </summary>
        private sealed class SelectorResult : IAsyncResult
        {
            readonly object asyncState;
            ManualResetEvent waitHandle;

            public SelectorResult(StorageDevice device, object asyncState)
            {
                Device = device;
                this.asyncState = asyncState;
            }

            public StorageDevice Device { get; private set; }

            public object AsyncState { get { return asyncState; } }

            public bool CompletedSynchronously { get { return true; } }

            public bool IsCompleted { get { return true; } }

            public WaitHandle AsyncWaitHandle
            {
                get
                {
                    // Made only if someone waits; already signalled since the work is done.
                    if (waitHandle == null)
                        waitHandle = new ManualResetEvent(true);
                    return waitHandle;
                }
            }
        }
    }

    /// <summary>
    /// A player profile. Only signed-in gamers exist here, and there are none.
    /// </summary>
    public abstract class Gamer
    {
        static readonly SignedInGamerCollection signedInGamers = new SignedInGamerCollection();

        /// <summary>
        /// Everyone signed in on this machine: always empty.
        /// </summary>
        public static SignedInGamerCollection SignedInGamers
        {
            get { return signedInGamers; }
        }

        public string Gamertag { get; protected set; }
    }

    /// <summary>
    /// A gamer signed in on a controller. Never created: nobody signs in.
    /// </summary>
    public sealed class SignedInGamer : Gamer
    {
        private SignedInGamer()
        {
        }

        public bool IsSignedInToLive { get; private set; }

        public GamerPrivileges Privileges { get; private set; }

        public PlayerIndex PlayerIndex { get; private set; }
    }

    /// <summary>
    /// What a gamer's LIVE account may do.
    /// </summary>
    public sealed class GamerPrivileges
    {
        private GamerPrivileges()
        {
        }

        public bool AllowPurchaseContent { get; private set; }
    }

    /// <summary>
    /// The gamers signed in on this machine, by position or by controller.
    /// </summary>
    public sealed class SignedInGamerCollection
    {
        // Stays empty; there is no sign-in that could add to it.
        readonly List<SignedInGamer> gamers = new List<SignedInGamer>();

        internal SignedInGamerCollection()
        {
        }

        public int Count
        {
            get { return gamers.Count; }
        }

        /// <summary>
        /// The gamer at a position from 0 to Count - 1.
        /// </summary>
        public SignedInGamer this[int index]
        {
            get { return gamers[index]; }
        }

        /// <summary>
        /// The gamer signed in on a controller, or null when that controller has none.
        /// </summary>
        public SignedInGamer this[PlayerIndex index]
        {
            get
            {
                foreach (SignedInGamer gamer in gamers)
                {
                    if (gamer.PlayerIndex == index)
                        return gamer;
                }
                return null;
            }
        }
    }

    /// <summary>
    /// Kept so the game can add it to its components as on the Xbox; with no LIVE
    /// services to pump, it does nothing.
    /// </summary>
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }
}
