/*
 * Holds a cell's alarm settings: a behaviour type, integer warning and critical levels, and a list
 * of per-state thresholds.
 */
using System;
using System.Collections.Generic;
using Galdevia.SBCC.Foundation.ServiceAgents.realtimeService;

namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    public class AlarmThresholds
    {
        public AlarmBehaviour Type { get; set; }
        public int Warning { get; set; }
        public int Critical { get; set; }
        public List<StateAlarmThreshold> StateThresholds { get; set; }
    }
}
