/*
 * Turns call state changes for a user (presented, connected, held, cleared, dialled) into user
 * call information and applies it to that user's current call set. Users are looked up by id
 * through the device handler given to the constructor and kept in a dictionary keyed by that id.
 * Each Mark method checks the id and call, builds the information with a UserCallInformation
 * factory method, then passes it to SendUserCallInformation. Reset empties the cache, so later
 * lookups go back to the device handler.
 */
using System.Collections.Generic;
using Galdevia.Sbcc.Calls.CallInformation;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.Rtce.Objects;

namespace Galdevia.Sbcc.Encoders
{
    public class RTCEEncoderUserCallInformationHandler : IUserCallInformationHandler
    {
        IDeviceHandler currentDeviceHandler;
        /// <summary>
        /// Only non-null lookups are stored, so a user the device handler cannot find is asked for
        /// again on every call.
        /// </summary>
        Dictionary<int, IUserNotification> userObjectCache;

        public RTCEEncoderUserCallInformationHandler(IDeviceHandler deviceHandler)
        {
            currentDeviceHandler = deviceHandler;

            userObjectCache = new Dictionary<int, IUserNotification>();
        }

        IUserNotification GetUserObjectByIdentifier(int userId)
        {
            // Ids of zero or below are never looked up or cached.
            if (userId <= 0)
            {
                return null;
            }

            IUserNotification user = null;

            if (userObjectCache.ContainsKey(userId))
            {
                user = userObjectCache[userId];
            }
            else
            {
                user = currentDeviceHandler.GetUserObjectByIdentifier(userId);

                if (user != null)
                    userObjectCache.Add(userId, user);
            }

            return user;
        }

        void SendUserCallInformation(int userId, IUserCallInformation userCallInformation)
        {
            // The null check on the device handler matters because the constructor accepts null,
            // and a cache miss would otherwise call through it.
            if ((currentDeviceHandler != null && userCallInformation != null) && userId > 0)
            {
                var user = GetUserObjectByIdentifier(userId);

                if (user != null)
                {
                    // If the user cannot be found, the information is dropped without any error.
                    user.CurrentCallSet.Update(userCallInformation);
                }
            }
        }

        /// <summary>
        /// True only for a positive id with a non-null call; for example, userId 0 or -3 makes
        /// every Mark method do nothing.
        /// </summary>
        bool IsValid(int userId, ICallInformation call)
        {
            bool value = false;

            if (userId > 0 && call != null)
            {
                value = true;
            }

            return value;
        }

        /// <summary>
        /// The other Mark methods follow the same steps and differ only in which factory method
        /// builds the information.
        /// </summary>
        public void MarkPresented(int userId, ICallInformation call)
        {
            if (IsValid(userId, call))
            {
                var userCallInformation = UserCallInformation.GeneratePresentedCallUserInformation(userId, call);

                SendUserCallInformation(userId, userCallInformation);
            }
        }

        public void MarkConnected(int userId, ICallInformation call)
        {
            if (IsValid(userId, call))
            {
                var userCallInformation = UserCallInformation.GenerateConnectedCallUserInformation(userId, call);

                SendUserCallInformation(userId, userCallInformation);
            }
        }

        public void MarkHeld(int userId, ICallInformation call)
        {
            if (IsValid(userId, call))
            {
                var userCallInformation = UserCallInformation.GenerateHeldCallUserInformation(userId, call);

                SendUserCallInformation(userId, userCallInformation);
            }
        }

        public void MarkCleared(int userId, ICallInformation call)
        {
            if (IsValid(userId, call))
            {
                var userCallInformation = UserCallInformation.GenerateClearedCallUserInformation(userId, call);

                SendUserCallInformation(userId, userCallInformation);
            }
        }

        public void MarkDialled(int userId, ICallInformation call)
        {
            if (IsValid(userId, call))
            {
                var userCallInformation = UserCallInformation.GenerateDialledCallUserInformation(userId, call);

                SendUserCallInformation(userId, userCallInformation);
            }
        }

        public void Reset()
        {
            // After clearing, the next lookup of each user goes back to the device handler.
            if (userObjectCache != null)
            {
                userObjectCache.Clear();
            }
        }
    }
}
