/*
 * Changes the priority class of one process, identified by its id, but only when both its image
 * name and the requested priority appear in the allow-lists given at construction. Otherwise
 * SetPriority throws ApplicationException and leaves the priority unchanged.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Galdevia.SBCC.PrinterDiscovery.BusinessLogic
{
    public class ProcessPriority
    {
        private readonly int m_pid;
        private readonly List<string> m_permittedProcessNames;
        private readonly List<ProcessPriorityClass> m_permittedProcessPriorities;

        public ProcessPriority(int pid, List<string> permittedProcessNames, List<ProcessPriorityClass> permittedProcessPriorities)
        {
            m_pid = pid;
            m_permittedProcessNames = permittedProcessNames;
            m_permittedProcessPriorities = permittedProcessPriorities;
        }

        public void SetPriority(ProcessPriorityClass priority)
        {
            // GetProcessById throws ArgumentException when no running process has this id.
            Process process = Process.GetProcessById(m_pid);

            using (process)
            {
                // The name is lowercased before the case-sensitive Contains, so entries in
                // m_permittedProcessNames must be lowercase; Process.ProcessName carries no ".exe"
                // extension.
                if (!m_permittedProcessNames.Contains(process.ProcessName.ToLower()))
                    throw new ApplicationException("Invalid process image name");

                if (!m_permittedProcessPriorities.Contains(priority))
                    throw new ApplicationException("Invalid process priority");

                process.PriorityClass = priority;
            }
        }
    }
}
