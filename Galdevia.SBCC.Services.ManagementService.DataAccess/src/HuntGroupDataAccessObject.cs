/*
 * Maps hunt group data in the CallData database to entity lists by calling stored procedures. The
 * read methods run a procedure through a reader, turn each row into a new HuntGroup, CSR or
 * HuntGroupState, and collect them. The write methods send Int32 input parameters to non-query
 * procedures. The methods share no state beyond the database manager field, so they can be called
 * in any order, and each reader is disposed by its using block.
 */
namespace Galdevia.SBCC.Services.ManagementService.DataAccess
{
	using Galdevia.SBCC.Core;
	using Galdevia.SBCC.DataAccess;
	using Galdevia.SBCC.Services.BusinessLogic.Entities;
	using System;
	using System.Collections.Generic;
	using System.Data;

	public class HuntGroupDataAccessObject
	{
		/// <summary>
		/// Each instance builds its own manager for the connection named "CallData
		/// ConnectionString"; the other data access classes here use the same name.
		/// </summary>
		private readonly DatabaseAccessBlockManager database = new DatabaseAccessBlockManager("CallData ConnectionString");

		/// <summary>
		/// Returns each row of the procedure as a HuntGroup with id, switch, name and extension
		/// filled; an empty result set yields an empty list, never null.
		/// </summary>
		public List<HuntGroup> GetHuntGroups()
		{
			List<HuntGroup> hgList = new List<HuntGroup>();

			using (var reader = database.ExecuteReader("spManagementServiceGetHuntGroups", null))
			{
				while (reader.Read())
				{
					var hg = new HuntGroup();
					// The type handed to GetValue is looked up by name on each call; the (int)
					// cast unboxes, so the returned object must be a boxed Int32 or the cast
					// throws.
					hg.HuntGroupId = (int)DatabaseAccessUtility.GetValue(Type.GetType("System.Int32"), reader["HGID"]);
					hg.SwitchId = (int)DatabaseAccessUtility.GetValue(Type.GetType("System.Int32"), reader["SwitchID"]);
					hg.Name = (string)DatabaseAccessUtility.GetValue(Type.GetType("System.String"), reader["Name"]);
					hg.Extension = (string)DatabaseAccessUtility.GetValue(Type.GetType("System.String"), reader["Extension"]);

					hgList.Add(hg);
				}
			}

			return hgList;
		}

		/// <summary>
		/// Reads the hunt groups linked to the given supervisor user; unlike the other hunt group
		/// reads, Extension is not read here and is left unset.
		/// </summary>
		public List<HuntGroup> GetHuntGroupsSupervisor(int userId)
		{
			var parameters = new DatabaseSPParameter[] {
				new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, userId)
			};
			List<HuntGroup> hgList = new List<HuntGroup>();

			using (var reader = database.ExecuteReader("spManagementServiceGetHuntGroupsSupervisor", parameters))
			{
				while (reader.Read())
				{
					var hg = new HuntGroup();
					hg.HuntGroupId = (int)DatabaseAccessUtility.GetValue(Type.GetType("System.Int32"), reader["HGID"]);
					hg.SwitchId = (int)DatabaseAccessUtility.GetValue(Type.GetType("System.Int32"), reader["SwitchID"]);
					hg.Name = (string)DatabaseAccessUtility.GetValue(Type.GetType("System.String"), reader["Name"]);

					hgList.Add(hg);
				}
			}

			return hgList;
		}

		/// <summary>
		/// Links a user to a hunt group through the bridge procedure; RemoveHuntGroupSupervisor
		/// passes the same id pair to the delete procedure, and GetHuntGroupsSupervisor reads the
		/// links back.
		/// </summary>
		public void SetHuntGroupSupervisor(int userId, int huntGroupId)
		{
			var parameters = new DatabaseSPParameter[] {
				new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, userId),
				new DatabaseSPParameter("huntGroupId", DbType.Int32, ParameterDirection.Input, huntGroupId)
			};
			database.ExecuteNonQuery("spManagementServiceSetHuntGroupSupervisorBridge", parameters);
		}

		public void RemoveHuntGroupSupervisor(int userId, int huntGroupId)
		{
			var parameters = new DatabaseSPParameter[] {
				new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, userId),
				new DatabaseSPParameter("huntGroupId", DbType.Int32, ParameterDirection.Input, huntGroupId)
			};
			database.ExecuteNonQuery("spManagementServiceDeleteHuntGroupSupervisorBridge", parameters);
		}

		/// <summary>
		/// The only read here that also fills SortOrder, the value SetHuntGroupView writes; the
		/// list keeps the order in which the procedure returns rows and is not sorted here.
		/// </summary>
		public List<HuntGroup> GetHuntGroupsView(int viewId)
		{
			var parameters = new DatabaseSPParameter[] {
				new DatabaseSPParameter("viewId", DbType.Int32, ParameterDirection.Input, viewId)
			};
			List<HuntGroup> hgList = new List<HuntGroup>();

			using (var reader = database.ExecuteReader("spManagementServiceGetHuntGroupsView", parameters))
			{
				while (reader.Read())
				{
					var hg = new HuntGroup();
					hg.HuntGroupId = (int)DatabaseAccessUtility.GetValue(Type.GetType("System.Int32"), reader["HGID"]);
					hg.SwitchId = (int)DatabaseAccessUtility.GetValue(Type.GetType("System.Int32"), reader["SwitchID"]);
					hg.Name = (string)DatabaseAccessUtility.GetValue(Type.GetType("System.String"), reader["Name"]);
					hg.Extension = (string)DatabaseAccessUtility.GetValue(Type.GetType("System.String"), reader["Extension"]);
					hg.SortOrder = (int)DatabaseAccessUtility.GetValue(Type.GetType("System.Int32"), reader["SortOrder"]);

					hgList.Add(hg);
				}
			}

			return hgList;
		}

		/// <summary>
		/// sortOrder is passed as given with no range check, e.g. SetHuntGroupView(7, 12, 3) sends
		/// viewId 7, huntGroupId 12 and sortOrder 3 to the bridge procedure.
		/// </summary>
		public void SetHuntGroupView(int viewId, int huntGroupId, int sortOrder)
		{
			var parameters = new DatabaseSPParameter[] {
				new DatabaseSPParameter("viewId", DbType.Int32, ParameterDirection.Input, viewId),
				new DatabaseSPParameter("huntGroupId", DbType.Int32, ParameterDirection.Input, huntGroupId),
				new DatabaseSPParameter("sortOrder", DbType.Int32, ParameterDirection.Input, sortOrder)
			};
			database.ExecuteNonQuery("spManagementServiceSetHuntgroupViewBridge", parameters);
		}

		/// <summary>
		/// Sends only the id pair; sort order plays no part in the delete call.
		/// </summary>
		public void DeleteHuntGroupView(int viewId, int huntGroupId)
		{
			var parameters = new DatabaseSPParameter[] {
				new DatabaseSPParameter("viewId", DbType.Int32, ParameterDirection.Input, viewId),
				new DatabaseSPParameter("huntGroupId", DbType.Int32, ParameterDirection.Input, huntGroupId)
			};
			database.ExecuteNonQuery("spManagementServiceDeleteHuntGroupView", parameters);
		}

		/// <summary>
		/// Lists the CSRs of one hunt group, converting each row's user, switch, extension and role
		/// columns into a CSR.
		/// </summary>
		public List<CSR> GetCSRsInHuntGroup(int huntGroupId)
		{
			var parameters = new DatabaseSPParameter[] {
				new DatabaseSPParameter("huntGroupId", DbType.Int32, ParameterDirection.Input, huntGroupId)
			};
			List<CSR> csrList = new List<CSR>();

			using (var reader = database.ExecuteReader("spManagementServiceGetCSRsInHuntGroup", parameters))
			{
				while (reader.Read())
				{
					var csr = new CSR();
					csr.UserId = (int)DatabaseAccessUtility.GetValue(Type.GetType("System.Int32"), reader["UserId"]);
					csr.Username = (string)DatabaseAccessUtility.GetValue(Type.GetType("System.String"), reader["UserName"]);
					csr.FullName = (string)DatabaseAccessUtility.GetValue(Type.GetType("System.String"), reader["FullName"]);
					csr.CsrSwitchId = (int)DatabaseAccessUtility.GetValue(Type.GetType("System.Int32"), reader["SwitchID"]);
					csr.Extension = (string)DatabaseAccessUtility.GetValue(Type.GetType("System.String"), reader["Extension"]);
					// Roles is read as an Int32 and turned into its decimal text, e.g. 4 becomes
					// "4", before ParseEnum.Parse<UserRole> maps it to the enum.
					csr.UserRole = Core.ParseEnum.Parse<UserRole>(((int)DatabaseAccessUtility.GetValue(Type.GetType("System.Int32"), reader["Roles"])).ToString());
					// The agent name fields are read from the same UserName and FullName columns
					// as Username and FullName, so both pairs hold equal values.
					csr.AgentUserName = (string)DatabaseAccessUtility.GetValue(Type.GetType("System.String"), reader["UserName"]);
					csr.AgentFullName = (string)DatabaseAccessUtility.GetValue(Type.GetType("System.String"), reader["FullName"]);

					csrList.Add(csr);
				}
			}

			return csrList;
		}

		/// <summary>
		/// Uses the same row mapping as GetHuntGroups, with the procedure filtering by the given
		/// userId.
		/// </summary>
		public List<HuntGroup> GetHuntGroupsForCSR(int userId)
		{
			var parameters = new DatabaseSPParameter[] {
				new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, userId)
			};
			List<HuntGroup> hgList = new List<HuntGroup>();

			using (var reader = database.ExecuteReader("spManagementServiceGetHuntGroupsForCSR", parameters))
			{
				while (reader.Read())
				{
					var hg = new HuntGroup();
					hg.HuntGroupId = (int)DatabaseAccessUtility.GetValue(Type.GetType("System.Int32"), reader["HGID"]);
					hg.SwitchId = (int)DatabaseAccessUtility.GetValue(Type.GetType("System.Int32"), reader["SwitchID"]);
					hg.Name = (string)DatabaseAccessUtility.GetValue(Type.GetType("System.String"), reader["Name"]);
					hg.Extension = (string)DatabaseAccessUtility.GetValue(Type.GetType("System.String"), reader["Extension"]);

					hgList.Add(hg);
				}
			}

			return hgList;
		}

		public List<HuntGroupState> ListAllHuntGroupStates()
		{
			List<HuntGroupState> listofStates = new List<HuntGroupState>();
			using (var dataReader = database.ExecuteReader("spManagementServiceGetHuntGroupStates", null))
			{
				while (dataReader.Read())
				{
					HuntGroupState state = new HuntGroupState();
					// HGStateID is unboxed as Int16 and then widened to int; a boxed short cannot
					// be unboxed straight to int, so the middle cast is required.
					state.StateId = (int)(Int16)DatabaseAccessUtility.GetValue(Type.GetType("System.Int16"), dataReader["HGStateID"]);
					state.StateName = (string)DatabaseAccessUtility.GetValue(Type.GetType("System.String"), dataReader["HGState"]);
					listofStates.Add(state);
				}
			}
			return listofStates;
		}
	}
}
