/*
 * Acts as a program-wide static event hub: any code can subscribe to one of the static events, and
 * any sender raises it through the matching On method, which passes the sender and arguments
 * straight to the subscribers. Because the events are static, subscribers stay registered until
 * they unsubscribe. Most events carry plain EventArgs; the changing-enterprise, insert-project and
 * display-topic events carry a string in custom argument classes.
 */
using System;

namespace DalbeLix
{
    static class myEvents
    {
        #region RefreshEnterpriseList

        public static event EventHandler RefreshEnterpriseList;
        public static void OnRefreshEnterpriseList(Object sender, EventArgs ev)
        {
            // Invoking an event with no subscribers would throw on the null delegate, so the call
            // is skipped when nothing has subscribed; every On method below uses the same guard.
            if (RefreshEnterpriseList != null)
            {
                RefreshEnterpriseList(sender, ev);
            }
        }
        #endregion

        #region ChangeDamageList

        public static event EventHandler ChangeDamageList;
        public static void OnChangeDamageList(Object sender, EventArgs ev)
        {
            if (ChangeDamageList != null)
            {

                ChangeDamageList(sender, ev);
            }
        }

        #endregion

        #region ChangeSelectedEnterprise

        public static event EventHandler ChangeSelectedEnterprise;
        public static void OnChangeSelectedEnterprise(Object sender, EventArgs ev)
        {
            if (ChangeSelectedEnterprise != null)
            {
                ChangeSelectedEnterprise(sender, ev);
            }
        }

        // custom EventArg that contains the selected ID
        public class SelectedIdEventArgs : EventArgs
        {
            /// <summary>
            /// Starts as the empty string, but the constructor always overwrites it with whatever
            /// is passed, null included.
            /// </summary>
            public string newID = "";
            public SelectedIdEventArgs(string newID)
            {
                this.newID = newID;
            }
        }

        public delegate void ChangingSelectedEnterpriseEventHandler(Object sender, SelectedIdEventArgs ev);
        /// <summary>
        /// Unlike ChangeSelectedEnterprise, which passes no data, this event hands subscribers the
        /// newly selected ID in ev.newID.
        /// </summary>
        public static event ChangingSelectedEnterpriseEventHandler ChangingSelectedEnterprise;
        public static void OnChangingSelectedEnterprise(Object sender, SelectedIdEventArgs ev)
        {
            if (ChangingSelectedEnterprise != null)
            {
                ChangingSelectedEnterprise(sender, ev);
            }
        }
        #endregion
       
        #region ChangeSelectedProject

        public static event EventHandler ChangeSelectedProject;
        public static void OnChangeSelectedProject(Object sender, EventArgs ev)
        {
            if (ChangeSelectedProject != null)
            {
                ChangeSelectedProject(sender, ev);
            }
        }


        #endregion

        #region ChangeFilterParameters

        public static event EventHandler ChangeFilterParameters;
        public static void OnChangeFilterParameters(Object sender, EventArgs ev)
        {
            if (ChangeFilterParameters != null)
            {
                ChangeFilterParameters(sender, ev);
            }
        }
        #endregion

        #region InsertNewProject

        // custom EventArg that contains the help topic
        public class myHelpEventArgs : EventArgs
        {
            /// <summary>
            /// Although it is declared in this region, only DisplaySelectedTopic uses this type;
            /// InsertNewProject takes SelectedIdEventArgs instead.
            /// </summary>
            public string new_topic = "";
            public myHelpEventArgs(string new_topic)
            {
                this.new_topic = new_topic;
            }
        }

        /// <summary>
        /// Subscribers get the project's ID from ev.newID.
        /// </summary>
        public delegate void InsertNewProjectEventHandler(Object sender, SelectedIdEventArgs ev);
        public static event InsertNewProjectEventHandler InsertNewProject;
        public static void OnInsertNewProject(Object sender, SelectedIdEventArgs ev)
        {
            if (InsertNewProject != null)
            {
                InsertNewProject(sender, ev);
            }
        }

        #endregion

        #region DisplaySelectedTopic

        public delegate void DisplaySelectedTopicEventHandler(Object sender, myHelpEventArgs ev);
        public static event DisplaySelectedTopicEventHandler DisplaySelectedTopic;
        /// <summary>
        /// Handlers read the requested help topic from ev.new_topic.
        /// </summary>
        public static void OnDisplaySelectedTopic(Object sender, myHelpEventArgs ev)
        {
            if (DisplaySelectedTopic != null)
            {
                DisplaySelectedTopic(sender, ev);
            }
        }
        #endregion
    }

}
