/*
 * Stores and loads supervisor views, their settings with agent and queue state thresholds, and the
 * statistics and stat parameters chosen per view component. All of it goes through one
 * SupervisorViewDataAccessObject created in the constructor. Settings are the only part assembled
 * across several calls: saving writes the main record and then each threshold one at a time, and
 * loading reads the record and then fills both threshold lists from separate queries.
 */
using System.Collections.Generic;

using Galdevia.SBCC.Services.ManagementService.DataAccess;
using Galdevia.SBCC.Services.BusinessLogic.Entities;

namespace Galdevia.SBCC.Services.ManagementService.BusinessLogic
{
    public class SupervisorViewBusinessObject
    {
        private readonly SupervisorViewDataAccessObject superViewDao;

        public SupervisorViewBusinessObject()
        {
            this.superViewDao = new SupervisorViewDataAccessObject();
        }

        /// <summary>
        /// Returns whatever integer the data layer produces for the stored view.
        /// </summary>
        public int SetSupervisorView(SupervisorView supervisorView)
        {
            return this.superViewDao.SetSupervisorView(supervisorView);
        }

        public List<SupervisorView> GetSupervisorViews(int supervisorId)
        {
            return this.superViewDao.GetSupervisorViews(supervisorId);
        }

        public void SetSupervisorViewSettings(ViewSettings viewSettings)
        {
            // The settings record is written before any threshold, and every write uses
            // viewSettings.ViewId. A null threshold list throws NullReferenceException after this
            // write, and a failing threshold write stops the loop; this method undoes none of the
            // writes already made.
            this.superViewDao.SetSupervisorViewSettings(viewSettings);

            foreach (ViewSettingsStateThreshold thresholddef in viewSettings.AgentStateThresholds)
            {
                this.superViewDao.SetViewSettingsStateThreshold(viewSettings.ViewId, thresholddef);
            }

            // Queue thresholds go through the HG setter, which keeps them apart from the agent
            // thresholds written above.
            foreach (ViewSettingsStateThreshold thresholddef in viewSettings.QueueStateThresholds)
            {
                this.superViewDao.SetViewSettingsHGStateThreshold(viewSettings.ViewId, thresholddef);
            }
        }

        public ViewSettings GetSupervisorViewSettings(int viewId)
        {
            ViewSettings viewSettings = this.superViewDao.GetSupervisorViewSettings(viewId);
            
            // When no settings exist for viewId, null is returned as is and neither threshold
            // query runs.
            if (null != viewSettings)
            {
                viewSettings.AgentStateThresholds = this.superViewDao.GetViewSettingsStateThreshold(viewId);
                viewSettings.QueueStateThresholds = this.superViewDao.GetViewSettingsHGStateThreshold(viewId);
            }

            return viewSettings;
        }

        public List<StatLookup> GetStatLookup()
        {
            return this.superViewDao.GetStatLookup();
        }

        /// <summary>
        /// A chosen stat is identified by viewId, viewComponent and statId together; StatParameter
        /// reads use the same three keys.
        /// </summary>
        public List<StatLookup> GetStatLookupView(int viewId, int viewComponent)
        {
            return this.superViewDao.GetStatLookupView(viewId, viewComponent);
        }

        public void SetStatLookupView(int viewId, int viewComponent, int statId, int sortOrder)
        {
            this.superViewDao.SetStatLookupView(viewId, viewComponent, statId, sortOrder);
        }

        public void DeleteStatLookupView(int viewId, int viewComponent, int statId)
        {
            this.superViewDao.DeleteStatLookupView(viewId, viewComponent, statId);
        }

        public void SetStatParameter(StatParameter parameters)
        {
            this.superViewDao.SetStatParameter(parameters);
        }

        public List<StatParameter> GetStatParameters(int viewId, int viewComponent, int statId)
        {
            return this.superViewDao.GetStatParameters(viewId, viewComponent, statId);
        }
    }
}
