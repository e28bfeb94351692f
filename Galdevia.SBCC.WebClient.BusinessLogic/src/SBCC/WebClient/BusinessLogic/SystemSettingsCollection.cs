using System;
using System.Collections.Generic;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using MaintenanceTask = Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.MaintenanceTask;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Custom Class Designed to enable custom find methods on System Configuration List Type
    /// </summary>
    public class SystemSettingsCollection : List<SystemSetting>
    {
        /// <summary>
        /// Constructor specifying a list
        /// </summary>
        /// <param name="systemSettings"></param>
        public SystemSettingsCollection(IEnumerable<SystemSetting> systemSettings)
        {
            // Settings are added by reference, so Set on this collection also changes the source
            // objects.
            this.AddRange(systemSettings);
        }

        /// <summary>
        /// Empty Contructor to enable Deep Cloning
        /// </summary>
        public SystemSettingsCollection() : base() { }

        /// <summary>
        /// Find a Specific System Setting
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public SystemSetting Find(string name)
        {
            // The name match is exact and case-sensitive, which is unlike the supervisor lookup;
            // it returns null when no setting matches.
            return this.Find(delegate(SystemSetting current)
            {
                return current.SettingName == name;
            });
        }

        /// <summary>
        /// Set the Value of a System Setting
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void Set(string name, string value)
        {
            // Only the first setting with this name is updated; any duplicates keep their old
            // values.
            SystemSetting setting = this.Find(name);
            if (setting != null)
            {
                // Updates the shared object in place, so other holders of this setting see the new
                // value.
                setting.SettingValue = value;
            }
            else
            {
                // An unknown name is appended as a new setting, so Set acts as an upsert and never
                // fails on a missing name.
                this.Add(new SystemSetting() { SettingName = name, SettingValue = value });
            }
        }
    }


    /// <summary>
    /// Custom Class designed to support customized Find methods on List Type
    /// </summary>
    public class MaintenanceTasksCollection : List<MaintenanceTask>, ICloneable
    {
        /// <summary>
        /// Constructor specifying a list
        /// </summary>
        /// <param name="switches"></param>
        public MaintenanceTasksCollection(IEnumerable<MaintenanceTask> switches)
        {
            // Tasks are added by reference from the source sequence.
            this.AddRange(switches);
        }

        /// <summary>
        /// Empty Contructor to enable Deep Cloning
        /// </summary>
        public MaintenanceTasksCollection() : base() { }

        /// <summary>
        /// Find a specific task by its Task ID
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public MaintenanceTask Find(int taskId)
        {
            // Returns the first task with the ID, or null.
            return this.Find(delegate(MaintenanceTask current)
            {
                return current.TaskID == taskId;
            });
        }
        /// <summary>
        /// Find Index of a task using the Task ID
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public int FindIndex(int taskId)
        {
            // Returns -1 when no task has this ID, following List.FindIndex.
            return this.FindIndex(delegate(MaintenanceTask current)
            {
                return current.TaskID == taskId;
            });
        }

        /// <summary>
        /// Allow for Cloning of a List
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The copy fails as a whole if any task cannot be cloned.
            MaintenanceTasksCollection deepClone = new MaintenanceTasksCollection();
            MaintenanceTask tmp;
            // for each item in the list
            foreach (MaintenanceTask item in this)
            {
                // clone the individual MaintenanceTask item
                tmp = ObjectContractSerializer<MaintenanceTask>.DeepClone(item);
                // Ensure the MaintenanceTask item cloned
                if (tmp != null)
                {
                    // If deep clone successfull, add to list
                    deepClone.Add(tmp);
                }
                else
                {
                    // Unable to deep clone
                    throw new System.ApplicationException("Unable to deep clone");
                }
            }
            // Return fully initialized MaintenanceTasksCollection Clone
            return deepClone;
        }

        /// <summary>
        /// Enable Natural Casting when Deep Clone of a MaintenanceTasksCollection is Needed
        /// </summary>
        /// <returns>MaintenanceTasksCollection</returns>
        public MaintenanceTasksCollection DeepClone()
        {
            return (MaintenanceTasksCollection)this.Clone();
        }
    }
}
