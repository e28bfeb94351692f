#region USING DIRECTIVES

using System;
using System.Diagnostics;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

#endregion

namespace Galdevia.SBCC.Diagnostics
{
	#region Exception Manager

	/// <summary>
	/// Used to identify, log, and report control exceptions during runtime execution.
	/// </summary>
	/// <remarks>Singleton implementation.</remarks>
    public sealed class ExceptionManager
	{
		#region Fields

		/// <summary>
		/// Handling starts disabled, so every publish call is a no-op until EnableHandling is set.
		/// </summary>
		private bool m_enabled = false;
		private const string defaultPolicyName = "Default";
		private static readonly object _syncInstanceObject = new object();
        /// <summary>
        /// Marked volatile so the double-checked lock below never hands out a reference before
        /// construction is finished.
        /// </summary>
        private static volatile ExceptionManager _exceptionManager = null;

		#endregion

		#region Ctor

		private ExceptionManager()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets a reference to the ExceptionManager instance.
		/// </summary>
		public static ExceptionManager Instance
		{
			get
			{
				try
				{
					// The first check skips the lock once the instance exists; the second stops
					// two threads racing to create it.
					if(_exceptionManager == null)
					{
						lock(_syncInstanceObject)
						{
							if(_exceptionManager == null)
								_exceptionManager = new ExceptionManager();
						}
					}
				}
				catch (Exception ex)
				{
					LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
					throw;
				}
				return _exceptionManager;
			}
		}

		public bool EnableHandling
		{
			get { return this.m_enabled; }
			set { this.m_enabled = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Handles the exception using the predefined policy 'Default'
		/// </summary>
		/// <param name="ex">A System.Exception object</param>
		/// <param name="throwEx">A rethrow System.Exception object</param>
		/// <returns>True if 'Default' policy is found, false otherwise</returns>
		public bool PublishException(Exception ex, out Exception throwEx)
		{
			throwEx = null;

			// When disabled, true is returned with a null rethrow, so callers treat the exception
			// as handled and ignored.
			if (!this.m_enabled)
			{
				return true;
			}
			else if (ex == null)
			{
				// False on a null exception means nothing was handled, so the caller should not
				// assume a policy ran.
				return false;
			}
			else
			{
				return PublishException(ex,defaultPolicyName,out throwEx);
			}
		}

		/// <summary>
		/// Handles the exception using the specified policy.
		/// </summary>
		/// <param name="ex">A System.Exception object.</param>
		/// <param name="policyName">The System.Exception policy to use when handling the exception.</param>
		/// <param name="throwEx">A rethrow System.Exception object.</param>
		/// <remarks>Exception handled and dumped only when enabled.  If this component is not enable, then the exception will
		/// be ignored and will return true.</remarks>
		/// <returns>True if 'Default' policy is found, false otherwise.</returns>
		public bool PublishException(Exception ex, string policyName, out Exception throwEx)
		{
			throwEx = null;

			if (!this.m_enabled)
			{
				return true;
			}
			else if (ex == null)
			{
				return false;
			}
			else
			{
				// Throws if the policy name is not configured; throwEx gets any replacement
				// exception the policy builds.
				return Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(ex,policyName,out throwEx);
			}
		}

		#endregion
	}

	#endregion
}
