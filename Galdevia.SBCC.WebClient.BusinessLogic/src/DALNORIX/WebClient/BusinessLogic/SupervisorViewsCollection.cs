namespace Galdevia.SBCC.WebClient.BusinessLogic
{
	using System;
	using System.Collections.Generic;
    using Galdevia.SBCC.Core;
	using Galdevia.SBCC.WebClient.ServiceAgents.managementService;

	/// <summary>
	/// Helper class for SupervisorView.
	/// </summary>
	public class SupervisorViewsCollection : List<SupervisorView>, ICloneable
	{
		/// <summary>
		/// Create a populated SupervisorViewsCollection using the provided SupervisorView collection.
		/// </summary>
		/// <param name="views"></param>
		public SupervisorViewsCollection(IEnumerable<SupervisorView> views)
		{
			// The given views are added in order, without copying.
			this.AddRange(views);
		}

		/// <summary>
		/// Create a default SupervisorViewsCollection.
		/// </summary>
		public SupervisorViewsCollection()
		{
		}

		/// <summary>
		/// Find a SupervisorView by view ID.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public SupervisorView Find(int id)
		{
			// Returns the first view with this ID, or null if there is none.
			return this.Find(
				delegate(SupervisorView current)
				{
					return current.ViewId == id;
				}
			);
		}

        /// <summary>
        /// Find the index of a SupervisorView by view ID.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int FindIndex(int id)
        {
            // Returns -1 when no view has this ID.
            return this.FindIndex(
                delegate(SupervisorView current)
                {
                    return current.ViewId == id;
                }
            );
        }

		#region ICloneable
		/// <summary>
		/// Support Object.Clone()
		/// </summary>
		/// <returns></returns>
		public Object Clone()
		{
			SupervisorViewsCollection clonedCollection = new SupervisorViewsCollection();
			foreach ( SupervisorView view in this )
			{
				// Each view is deep-copied through serialization. If any view cannot be copied,
				// the whole clone fails with an exception.
				SupervisorView clonedview = ObjectContractSerializer<SupervisorView>.DeepClone(view) ;
				if ( null != clonedview )
				{
					clonedCollection.Add(clonedview) ;
				}
				else
				{
					throw new System.ApplicationException ( "Unable to deep clone" ) ;
				}
			}
			return clonedCollection;
		}

		/// <summary>
		/// Support typed Object.Clone()
		/// </summary>
		/// <returns></returns>
		public SupervisorViewsCollection DeepClone()
		{
			return (SupervisorViewsCollection) this.Clone();
		}
		#endregion
	}
}
