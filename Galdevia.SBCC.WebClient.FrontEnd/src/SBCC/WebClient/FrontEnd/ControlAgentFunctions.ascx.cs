using System;

using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;

using Galdevia.SBCC.WebClient.ServiceAgents.managementService;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Control and user control representing a modal panel for agent
    /// control functions.
    /// </summary>
    ///
    public partial class ControlAgentFunctions : UserControl
    {
        /// <summary>
        /// Gets or sets whether or not the hunt group id is for a system queue
        /// </summary>
        /// 
        public bool IsSystemHuntGroup
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the hunt group id
        /// </summary>
        /// 
        public int HuntGroupId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the hunt group name
        /// </summary>
        /// 
        public string HuntGroupName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Cancel button client click script
        /// </summary>
        /// 
        public string CancelClientScript
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the model behaviour ID
        /// </summary>
        /// 
        public string ModalBehaviourId
        {
            get;
            set;
        }
        
        /// <summary>
        /// On control init hook up page load event
        /// </summary>
        /// 
        /// <param name="e">event args</param>
        ///
        protected override void OnInit(EventArgs e)
        {
            // Load is wired by hand here rather than through AutoEventWireup, so Page_Load runs
            // once per request as part of the control's own Load event.
            base.OnInit(e);

            Load += new EventHandler(Page_Load);
        }              

        /// <summary>
        /// Page load event.
        /// </summary>
        /// 
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        /// 
        /// <remarks>
        /// Set up OK and Cancel buttons with associated client scripts
        /// Register client start up script to set error label for controlling 
        /// this control from javascript, and register a client script function to get the
        /// selcted agent control index.
        /// </remarks>
        ///
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {            
                // Runs first so the radio items and button captions are set, and the queue-only
                // items are disabled, before the client scripts are built against those controls.
                SetUpLocalisedStrings(IsSystemHuntGroup, HuntGroupName);

                // The client handler sends the zero-based index of the checked radio item as the
                // function id, so the order of AgentControl1 to AgentControl7 in the markup must
                // match the numeric values of ControlAgentFunctionType. HuntGroupId is baked into
                // the script as a number, so a system queue with id 0 reaches the server as 0.
                // Returning false stops the button from posting back, so the request goes only
                // through controlAgent.
                ButtonOK.OnClientClick = "var functionId=getCheckedAgentControl(); " +
                                            "this.disabled=true; " +
                                            "document.body.style.cursor='wait'; " +
                                            "controlAgent(" +
                                             HuntGroupId +
                                            ",m_controlAgentName," +
                                            "functionId); " +
                                            "return false;";

                // Whatever script the host page supplies is used as it stands; a null value leaves
                // the Cancel button with no client handler.
                ButtonCancel.OnClientClick = CancelClientScript;

                //Register client start up script to set the error, header and OK button
                //elements and the modal id for controlling this control from javascript
                string script = "m_controlAgentErrorElt=$get('" + LabelFailure.ClientID + "'); " +
                            "m_controlAgentHeaderElt=$get('" + LabelAgentName.ClientID + "'); " +
                            "m_controlAgentOKButtonElt=$get('" + ButtonOK.ClientID + "'); " +
                            "m_controlAgentModalId='" + ModalBehaviourId + "';";

                // The key includes the control ID, so two instances of this control on one page
                // each register their own element bindings. The globals still share one set of
                // names, though, so the instance registered last decides which elements the script
                // drives.
                ScriptManager.RegisterStartupScript(Page, GetType(), ID + "scriptToSetHeaderElement", script, true);

                //Register client  script to get the
                //selcted agent control index.
                string script1 = "function getCheckedAgentControl() " +
                                  "{" +
                                     "var radioList=$get('" + AgentControlsList.ClientID + "');" +
                                     "if (null!=radioList) " +
                                     "{   " +
                                         "var options = radioList.getElementsByTagName('input');" +
                                         "if (null!=options)" +
                                         "{      " +
                                             "for(i=0;i<options.length;i++)" +
                                             "{" +
                                                 "var opt = options[i];" +
                                                 "if (opt.checked)" +
                                                 "{   " +
                                                 "   return i;" +
                                                 "}" +
                                             "}" +
                                         "}" +
                                     "}" +
                                  "}";

                // getCheckedAgentControl returns undefined when nothing is checked, and that value
                // is passed on to controlAgent unchanged. The function is registered as a block so
                // it exists before the OK button can be clicked.
                ScriptManager.RegisterClientScriptBlock(Page, GetType(), ID + "scriptToGetSelectedAgentControl", script1, true);
           }
            catch (Exception xc)
            {
                // Errors are logged and reported but not rethrown, so the page still renders when
                // this control fails to set up.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, xc.ToString());
                WebController.ReportError(xc);
            }
        }
       
       /// <summary>
        /// Control Agent Function
       /// </summary>
        /// 
        /// <param name="huntGroupId">hunt group id</param>
        /// <param name="selectedAgentName">agent name</param>
        /// <param name="functionId">function id</param>
        ///        
        /// <remarks> Delegates to the management database agent control methods
        /// </remarks>       
        ///
        public static void ControlAgentFunction(int huntGroupId,
                                                string selectedAgentName, int functionId)
        {
            // Every failure is logged here and then rethrown, so the caller sees the original
            // exception. An agent that cannot be found, or that has no extension, only writes a
            // warning and does nothing else.
            try
            {
                //cast  the requested function id to the enumerated type
                ControlAgentFunctionType controlFunctionRequest =
                    (ControlAgentFunctionType)functionId;

                //find the requested agent by name in the required hunt group
                //for single hunt group operations, or in all agents for
                //system queue operations 

                //create a CSR collection
                AgentCollection agents;

                // Id 0 means the system queue, so the agent is looked up among all CSRs rather
                // than in one hunt group's members.
                if (huntGroupId == 0) //for system queue
                {
                    //get all CSRs
                    agents = WebController.ListAllCSRs();
                }
                else //otherwise set collection specific to hunt group
                {
                    agents = WebController.GetCSRsInHuntGroup(huntGroupId);
                }

                //find the agent by name
                Galdevia.SBCC.WebClient.ServiceAgents.managementService.CSR selectedAgent
                    = agents.Find(selectedAgentName);

                //was agent found?
                if (null != selectedAgent)
                {
                    //get its extension
                    string agentExtension = selectedAgent.Extension;

                    //does the selected agent have an extension?
                    if (!string.IsNullOrEmpty(agentExtension))
                    {
                        //action control agent function
                        switch (controlFunctionRequest)
                        {
                            // The agent is logged in first and then enabled in every hunt group it
                            // belongs to. Enabling the agent in its groups before the login would
                            // act on an agent that is not yet logged in.
                            case ControlAgentFunctionType.Login:

                                //login the agent via its extension, using call manager to login
                                //to all hunt groups
                                WebController.LoginAgent(agentExtension, true);

                                //get the hunt groups that the agent belongs to
                                //from the management database
                                HuntGroupCollection huntGroups =
                                    WebController.GetHuntGroupsForCSR(selectedAgent.UserId);
                                                                        
                                //for all hunt groups
                                foreach (HuntGroup huntGroup in huntGroups)
                                {
                                    //get the name of the hunt group
                                    string groupName = huntGroup.Name;

                                    //enable agent in the hunt group
                                    WebController.HuntGroupEnableAgent(agentExtension, groupName, true);
                                }
                                break;

                            // Logout runs in the opposite order to login: the agent is disabled in
                            // every group first and only then logged out.
                            case ControlAgentFunctionType.Logout:

                                //get the hunt groups that the agent belongs to
                                //from the management database
                                HuntGroupCollection logoutGroups =
                                    WebController.GetHuntGroupsForCSR(selectedAgent.UserId);
 
                                //for all hunt groups
                                foreach (HuntGroup huntGroup in logoutGroups)
                                {
                                    //get the name of the hunt group
                                    string groupName = huntGroup.Name;
                                    
                                    //disable agent in the hunt group
                                    WebController.HuntGroupEnableAgent(agentExtension, groupName, false);
                                }
                            
                                //logout the agent via its extension using call manager
                                WebController.LoginAgent(agentExtension, false);                            
                                break;
                            
                            //both hunt group functions share a common implementation
                            case ControlAgentFunctionType.HuntGroupEnable:
                            // Enable and disable act on the single hunt group whose id was passed
                            // in. If no group has that id, the system queue id 0 falls back to
                            // acting on all of the agent's groups.
                            case ControlAgentFunctionType.HuntGroupDisable:

                                //get hunt group by id
                                HuntGroup toggleGroup =
                                    WebController.ListAllHuntGroups(false).Find(huntGroupId);

                                //is selected group valid?
                                if (null != toggleGroup)
                                {
                                    //get its name
                                    string groupName = toggleGroup.Name;

                                    //is this a enable request?
                                    if (ControlAgentFunctionType.HuntGroupEnable
                                        == controlFunctionRequest)
                                    {
                                        //enable the agent in the hunt group
                                        WebController.HuntGroupEnableAgent(agentExtension, groupName, true);
                                    }
                                    else //otherwise disable
                                    {
                                        WebController.HuntGroupEnableAgent(agentExtension, groupName, false);
                                    }
                                }
                                else
                                {
                                    // A system queue id of 0 will usually not match any real
                                    // group, which is why it is handled in the not-found branch.
                                    if (0 == huntGroupId) //system queue
                                    {
                                        //disable or enable agent in all hunt groups that they belong to
                                        HuntGroupCollection toggleGroups =
                                            WebController.GetHuntGroupsForCSR(selectedAgent.UserId);

                                        //for all hunt groups to which the agent belongs
                                        foreach (HuntGroup memberGroup in toggleGroups)
                                        {
                                            //get the name of the hunt group
                                            string groupName = memberGroup.Name;

                                            //is this a enable request?
                                            if (ControlAgentFunctionType.HuntGroupEnable
                                                == controlFunctionRequest)
                                            {
                                                //enable agent in all hunt groups
                                                WebController.HuntGroupEnableAgent(agentExtension, groupName, true);
                                            }
                                            else //otherwise disable
                                            {
                                                //disable agent in all hunt groups
                                                WebController.HuntGroupEnableAgent(agentExtension, groupName, false);
                                            }
                                        }
                                     }
                                     else //hunt group not found - should not happen
                                     {
                                        // A non-zero hunt group id that matches no group only logs
                                        // a warning, and no agent is changed.
                                        LoggingManager.Instance.AddEntry(
                                            System.Diagnostics.TraceEventType.Warning,
                                            "Specified hunt group not found");
                                     }
                                }
                                break;
                            //enable do not disturb
                            case ControlAgentFunctionType.SetDoNotDisturbOn:
                                WebController.SetDoNotDisturbAgent(agentExtension, true);
                                break;
                            //disable do not disturb
                            case ControlAgentFunctionType.SetDoNotDisturbOff:
                                WebController.SetDoNotDisturbAgent(agentExtension, false);
                                break;

                            case ControlAgentFunctionType.DropCall:
                                WebController.DropCall(agentExtension);
                                break;

                            default:
                                // Rethrown by the outer catch after it has been logged.
                                throw new ApplicationException(
                                    "Invalid control agent function type");
                        }
                    }
                    else //agent does not have extension
                    {
                        LoggingManager.Instance.AddEntry(
                            System.Diagnostics.TraceEventType.Warning,
                            "Specified agent does have extension number to control");
                    }
                }
                else //agent not found
                {
                    LoggingManager.Instance.AddEntry(
                            System.Diagnostics.TraceEventType.Warning,
                            "Specified agent not found");
                }
            }
            catch (Exception xc)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, xc.ToString());
                throw;
            }
        }

        /// <summary>
        /// Control agent function type
        /// </summary>
        /// 
        /// <remarks> Specifies the type of control required of an agent - in representation order
        /// Login agent
        /// Enable agent in hunt group
        /// Logout agent
        /// Disable agent in hunt group
        /// Set do not disturb on
        /// Set do not disturb off
        /// Drop call
        /// </remarks>
        /// 
        public enum ControlAgentFunctionType
        {
            /// <summary>
            /// These values are the zero-based radio item indexes sent from the client: Login=0,
            /// HuntGroupEnable=1, Logout=2, HuntGroupDisable=3, SetDoNotDisturbOn=4,
            /// SetDoNotDisturbOff=5, DropCall=6. The explicit = 3 only restates the value the
            /// declaration order already gives. Reordering the members, or the list items, changes
            /// which action each index runs.
            /// </summary>
            Login,
            HuntGroupEnable,
            Logout,
            HuntGroupDisable = 3,
            SetDoNotDisturbOn,
            SetDoNotDisturbOff,
            DropCall
        }

        /// <summary>
        /// Set up localised strings
        /// </summary>
        /// 
        /// <param name="isSystemQueue">whether or not the queue is the system queue</param>
        /// <param name="queueName">the queue name</param>
        /// 
        /// <remarks>Disable any agent control items which are only valid for a non system queue
        /// if the selected queue is a system queue</remarks>
        ///
        private void SetUpLocalisedStrings(bool isSystemQueue, string queueName)
        {
            AgentControl1.Text = LocalizationHelper.GetStringResource("CONTROL_AGENT_1");
            // Items 2 and 4 act on one queue, so the queue name is appended after the separator. A
            // null queueName simply adds nothing after the space.
            AgentControl2.Text = LocalizationHelper.GetStringResource("CONTROL_AGENT_2")
                                 + LocalizationHelper.GetStringResource("SEPERATOR")
                                 + " " + queueName;
            AgentControl3.Text = LocalizationHelper.GetStringResource("CONTROL_AGENT_3");
            AgentControl4.Text = LocalizationHelper.GetStringResource("CONTROL_AGENT_4")
                                 + LocalizationHelper.GetStringResource("SEPERATOR")
                                 + " " + queueName;
            AgentControl5.Text = LocalizationHelper.GetStringResource("CONTROL_AGENT_5");
            AgentControl6.Text = LocalizationHelper.GetStringResource("CONTROL_AGENT_6");
            AgentControl7.Text = LocalizationHelper.GetStringResource("CONTROL_AGENT_7");
            
            //is the selected hunt group a system queue
            if (isSystemQueue)
            {
                //disable agent control items which are only valid
                //for a non system queue
                AgentControl2.Enabled = false;
                // Items 2 and 4 are HuntGroupEnable and HuntGroupDisable. For a system queue they
                // are disabled on the client, but the server still accepts them and handles id 0
                // by acting on all of the agent's groups.
                AgentControl4.Enabled = false;
            }

            ButtonOK.Text = LocalizationHelper.GetStringResource("OK");
            ButtonCancel.Text = LocalizationHelper.GetStringResource("CANCEL");
            PanelControl.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_121");
            
            LabelAgentInstructions.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_36") +
                                        LocalizationHelper.GetStringResource("SEPERATOR") + " ";
        }

    }
}
