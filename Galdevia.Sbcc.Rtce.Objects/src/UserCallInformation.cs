/*
 * Pairs an agent id with the user-level call state a call puts that agent in and the
 * ICallInformation describing the call. The static Generate methods are shortcuts that fix the
 * UserCallState. GenerateClone returns a copy that owns a cloned call-information object. Update
 * merges a newer instance into this one and hands the call data to ICallInformation.Update.
 */
using System;
using System.Text;
using Galdevia.Sbcc.Calls.CallInformation;
using Galdevia.Sbcc.State;

namespace Galdevia.Sbcc.Rtce.Objects
{
	public class UserCallInformation : IUserCallInformation
	{
		#region Private Fields

		private ICallInformation callInformation;
		private int agentId;
		private UserCallState currentUserCallState;

		#endregion

		#region Constructors

		/// <summary>
		/// Stores the callInformation reference as given, so later changes to that object show
		/// through this instance.
		/// </summary>
		public UserCallInformation(
			int userId, UserCallState userState,
			ICallInformation callInformation)
		{
			this.agentId = userId;
			this.currentUserCallState = userState;
			this.callInformation = callInformation;
		}

		#endregion

		#region Public Static Methods

		public static IUserCallInformation GenerateDialledCallUserInformation(int userId, ICallInformation callInformation)
		{
			return new UserCallInformation(userId, UserCallState.Dialled, callInformation);
		}

		/// <summary>
		/// A presented call maps to the Alerting user state; the other shortcuts use the state of
		/// the same name.
		/// </summary>
		public static IUserCallInformation GeneratePresentedCallUserInformation(int userId, ICallInformation callInformation)
		{
			return new UserCallInformation(userId, UserCallState.Alerting, callInformation);
		}

		public static IUserCallInformation GenerateConnectedCallUserInformation(int userId, ICallInformation callInformation)
		{
			return new UserCallInformation(userId, UserCallState.Connected, callInformation);
		}

		public static IUserCallInformation GenerateHeldCallUserInformation(int userId, ICallInformation callInformation)
		{
			return new UserCallInformation(userId, UserCallState.Held, callInformation);
		}

		public static IUserCallInformation GenerateClearedCallUserInformation(int userId, ICallInformation callInformation)
		{
			return new UserCallInformation(userId, UserCallState.Cleared, callInformation);
		}

		#endregion

		#region Public Properties

		public int AgentId
		{
			get { return agentId; }
			set { agentId = value; }
		}

		public ICallInformation CallInformation
		{
			get { return callInformation; }
		}

		public UserCallState CurrentUserStateDueToThisCall
		{
			get { return currentUserCallState; }
			set { currentUserCallState = value; }
		}
		#endregion

		#region Public Methods

		//
		// Summary: Makes a copy of the UserCallInformation creating new instances for all fields
		//			Note: All ints and booleans created new instance
		//
		// Params:  Nothing
		//
		// Returns: UserCallInformation instance
		//
		public IUserCallInformation GenerateClone()
		{
			// -1, Invalid and null are placeholders replaced right below.
			UserCallInformation returnValue = new UserCallInformation(-1, UserCallState.Invalid, null);

			returnValue.AgentId = this.agentId;
			returnValue.CurrentUserStateDueToThisCall = this.currentUserCallState;
			// callInformation must implement ICloneable or the cast throws InvalidCastException,
			// and a null callInformation throws NullReferenceException at Clone. For a
			// BaseCallInformation the copy has the same field values but is always of type
			// BaseCallInformation.
			returnValue.callInformation = ((ICloneable)this.callInformation).Clone() as ICallInformation;

			return returnValue;
		}

		public void Update(IUserCallInformation newUserCallInformation)
		{
			// Nothing is merged when the incoming object or its call data is null, so a partial
			// update leaves every field unchanged.
			if (newUserCallInformation == null || newUserCallInformation.CallInformation == null)
			{
				return;
			}

			this.AgentId = newUserCallInformation.AgentId;
			this.CurrentUserStateDueToThisCall = newUserCallInformation.CurrentUserStateDueToThisCall;
			// Merged in place, so IsAnswered follows the false-to-true rule of
			// CallInformation.Update; this.callInformation has to be non-null here.
			this.callInformation.Update(newUserCallInformation.CallInformation);
		}

		public override string ToString()
		{
			StringBuilder debugString = new StringBuilder();
			debugString.Append(string.Format("{0}:{1}", "AgentId", this.agentId));
			debugString.Append(string.Format("{0}:{1}", "UserCallState", this.currentUserCallState));

			// Call data is appended through its own ToString only when present, for example
			// AgentId:7UserCallState:ConnectedCallInformation:CallId:5HG:3...
			if (this.callInformation != null)
				debugString.Append(string.Format("{0}:{1}", "CallInformation", this.callInformation));

			return debugString.ToString();
		}

		#endregion
	}
}
