/*
 * Presenter logic for the ACL permission screen: it loads domains, roles, verbs and node trees
 * into the view and writes allow/deny changes back through the ACL admin client. Each loader
 * builds an ActionItem whose sub-action calls AclClient.Instance, then hands the result to a
 * View.Show_* method through ActionItem.UIThreadCall, holding the "UILocker_Master" and
 * "UILocker_Granting" lockers. OnViewLoaded creates the save/cancel unit, and its save callback
 * compares the view's current allow/deny entries with the originals before calling
 * UpdateGrantingPermission. CloseView_LastVerification depends on that unit, so the view must have
 * loaded before closing is checked.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

using ALROREX.Infrastructure.ClientServerLib;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Library;
using ALROREX.Infrastructure.Library.Controls;
using Microsoft.Practices.CompositeUI.EventBroker;

using ALROREX.Infrastructure.Client.ACL2;
using ALROREX.Infrastructure.ClientServerLib.ACL2.AdminRequestHandler;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;
using ALROREX.Infrastructure.Client.Utilities;

using ALROREX.Infrastructure.Client.Utilities.Converters;
using ALROREX.Infrastructure.Module.Utilities.LogicUnits;

namespace ALROREX.Infrastructure.Client
{
    public class ACL_PermissionManagermentPresenter : Presenter<ACL_PermissionManagerment>
    {
        bool bFlag = false;
        /// <summary>
        /// Stays null until SetupBehaviour runs from OnViewLoaded, and CloseView_LastVerification
        /// passes it to the ACL state unit.
        /// </summary>
        public LogicUnit_SaveCancel SaveCancel_ACLPermission;

        private IFES_ACL_Services Proxy { get { return IC_ModuleController.Proxy; } }

        #region ACTION WHEN VIEW'S LOADED
        /// <summary>
        /// Data is requested before base.OnViewLoaded, and the save/cancel unit is built only
        /// afterwards, once the view's Apply and Cancel buttons can be bound.
        /// </summary>
        public override void OnViewLoaded()
        {
            //load data
            View.LoadDataFirst();

            base.OnViewLoaded();

            SetupBehaviour();
        }

        public override void OnViewShowup()
        {
            base.OnViewShowup();

            if (!bFlag)
            {
                bFlag = true;
            }
        }

        #endregion

        #region ACTION WHEN CLOSING VIEW

        public override bool OnCloseView(ActionItemCell Caller)
        {
            return base.OnCloseView(Caller);
        }

        /// <summary>
        /// Closing is never refused at this stage, so any unsaved-changes check happens in
        /// CloseView_LastVerification.
        /// </summary>
        public override bool CanCloseView(ActionItemCell Caller)
        {
            return true;
        }

        /// <summary>
        /// return value mean:
        ///     1. true: view saved, then ->  we caller the relevant parent view to save this view
        ///     2. false: did not save
        /// </summary>
        /// <returns></returns>
        public override bool CloseView_LastVerification(ActionItemCell Caller)
        {
            // The save/cancel unit is asked whether closing may go on; once the user has answered the
            // unsaved-changes prompt (or nothing is unsaved) the base check decides.
            return Utilities.ACLStateUnit.CloseView(
                () => base.CloseView_LastVerification(Caller),
                () => false, null, null, 
                new LogicUnit_SaveCancel[] { SaveCancel_ACLPermission }
             , new string[] { "AllowDeny on Node" }
            );
        }

        #endregion

        #region FUNCTIONALITY

        // get domains
        public IActionItem GetDomains()
        {
            // The admin request runs inside the sub-action, and only the display step is sent back
            // to the UI thread. Both locker names are given, which the other loaders in this
            // presenter also pass.
            var item = new ActionItem(View,
                new DSubAction(_params =>
                    {
                        // Passing null as the filter is how every domain is requested here;
                        // GetRoles and GetVerbs pass null the same way.
                        var domainEntities = AclClient.Instance.ALROREX_ACL_AdminsRequest(ar => ar.FindDomains(null));

                        ActionItem.UIThreadCall(() =>
                            View.Show_Domains(domainEntities.Result)
                        );
                    }),
                "UILocker_Master", "UILocker_Granting"
            );

            return item;
        }

        // get role
        internal ActionItem GetRoles()
        {
            var item = new ActionItem(View, new DSubAction(_params =>
                                                    {
                                                        var roleEntities = AclClient.Instance.ALROREX_ACL_AdminsRequest(ar => ar.FindRoles(null, null));

                                                        ActionItem.UIThreadCall(() =>
                                                            View.Show_Roles(roleEntities.Result)
                                                            );
                                                    }), "UILocker_Master", "UILocker_Granting");

            return item;
        }

        // get node and its childs
        public IActionItem GetNodeAndItsChilds(int nDomainId, int nNodeRootId)
        {
            var item = new ActionItem(View,
                new DSubAction(_params =>
                {
                    // nNodeRootId chooses the subtree to fetch, and nDomainId is not sent to the
                    // server; it only goes back to the view alongside the node.
                    var node = AclClient.Instance.ALROREX_ACL_AdminsRequest(ar => ar.GetNode(nNodeRootId, true));

                    ActionItem.UIThreadCall(() =>
                        View.Show_NodeAndItsChilds(nDomainId, node.Result)
                    );
                }),
                "UILocker_Master", "UILocker_Granting"
            );

            return item;
        }

        // get verb
        public IActionItem GetVerbs()
        {
            var item = new ActionItem(View,
                new DSubAction(_params =>
                {
                    var verb = AclClient.Instance.ALROREX_ACL_AdminsRequest(ar => ar.FindVerbs(null));

                    ActionItem.UIThreadCall(() =>
                        View.Show_Verbs(verb.Result)
                    );
                }),
                "UILocker_Master", "UILocker_Granting"
                );

            return item;
        }

        // update granting permission
        public IActionItem UpdateGrantingPermission(AllowDenyEntity[] allowDeniesOld, AllowDenyEntity[] allowDeniesChanged)
        {
            // The entries are compared on the key (NodeId, VerbId, RoleId). For example, if old
            // holds (1,2,3,Denied=false) and changed holds (1,2,3,Denied=true), the changed entry
            // is granted with allow=false and nothing is removed, because the key still matches.
            // If changed has no (1,2,3) entry at all, the old one is removed.
            var item = new ActionItem(View,
                new DSubAction(_params =>
                {
                    //determine allow to grant or to remove
                    var allowDeniesForGranting = from a in allowDeniesChanged
                                                 where !(allowDeniesOld.Any(ao =>
                                                                             ao.VerbId == a.VerbId
                                                                             && ao.RoleId == a.RoleId
                                                                             && ao.NodeId == a.NodeId
                                                                             && ao.Denied == a.Denied))
                                                 select a;

                    // Removal ignores Denied, so an entry that only flipped between allow and deny
                    // is re-granted above and not removed here.
                    var allowDeniesForRemoving = from a in allowDeniesOld
                                                 where !(allowDeniesChanged.Any(ao =>
                                                                                ao.VerbId == a.VerbId
                                                                                && ao.RoleId == a.RoleId
                                                                                && ao.NodeId == a.NodeId
                                                                               ))
                                                 select a;

                    // stores error msg
                    var Result_Update = new List<bool>();
                    var Result_Remove = new List<bool>();
                    var Error_Update = new List<string>();
                    var Error_Remove = new List<string>();

                    if (allowDeniesForGranting != null)
                    {
                        foreach (var allow in allowDeniesForGranting)
                        {
                            // The fourth argument is the allow flag, which is why it is the
                            // inverse of Denied. The LINQ query is deferred, so it is evaluated at
                            // this point, inside the sub-action.
                            var Result_Update_Item =
                                AclClient.Instance.ALROREX_ACL_AdminsRequest(ar => ar.GrantAllowDeny(allow.NodeId,
                                                                                                  allow.VerbId,
                                                                                                  allow.RoleId,
                                                                                                  !allow.Denied));
                            // The Result and Error lists fill in step, so index i in both refers
                            // to the same grant call. The removal lists follow the same pairing.
                            Result_Update.Add(Result_Update_Item.Result);
                            Error_Update.Add(Result_Update_Item.Error);
                        }
                    }

                    if (allowDeniesForRemoving != null)
                    {
                        foreach (var allow in allowDeniesForRemoving)
                        {
                            var Result_Remove_Item =
                                AclClient.Instance.ALROREX_ACL_AdminsRequest(ar => ar.RemoveAllowDeny(allow.NodeId,
                                                                                                   allow.VerbId,
                                                                                                   allow.RoleId));
                            Result_Remove.Add(Result_Remove_Item.Result);
                            Error_Remove.Add(Result_Remove_Item.Error);
                        }
                    }

                    // Grants run before removals, and each call is waited on one at a time. Then
                    // all four arrays go to the view in a single UI-thread call, even when some
                    // are empty.
                    ActionItem.UIThreadCall(() =>
                        View.Show_GrantingPermission(Result_Update.ToArray(),
                                                     Error_Update.ToArray(),
                                                     Result_Remove.ToArray(),
                                                     Error_Remove.ToArray())
                    );
                }),
                "UILocker_Master", "UILocker_Granting"
            );

            return item;
        }

        #endregion

        #region BEHAVIOUR PATTERNS

        /// <summary>
        /// define behaviour of the view
        /// 1. Lock unnecessary service in the system
        /// because others' requirement is too simple that we should not configure
        /// </summary>
        public void SetupBehaviour()
        {
            // Save/Cancel
            this.SaveCancel_ACLPermission =
                new LogicUnit_SaveCancel
                    (
                        View,
                        Visibility.Visible,
                        View.Button_Apply,
                        View.Button_Cancel,
                        null, // child pattern
                        null, // Lock
                        null, // item changes called in Trigger Event on XAML
                        // save
                        () =>
                        {
                            // For each node in View.ListACLNodeIsGrantingVerbForRole, this list
                            // gathers the entries the node holds now (nodes with null AllowDenies
                            // add nothing), and the other list gathers
                            // View.AllowDenyEntities_Original filtered to the same NodeId.
                            List<AllowDenyEntity> allowDeniesForRemoving = new List<AllowDenyEntity>();
                            List<AllowDenyEntity> allowDeniesForGranting = new List<AllowDenyEntity>();
                            foreach (var convert in View.ListACLNodeIsGrantingVerbForRole)
                            {
                                if (convert.AllowDenies != null)
                                    allowDeniesForRemoving.AddRange(convert.AllowDenies);

                                allowDeniesForGranting
                                    .AddRange(from a in View.AllowDenyEntities_Original where a.NodeId == convert.NodeId select a);
                            }

                            // The originals go in as the first parameter (allowDeniesOld) and the
                            // current entries as the second (allowDeniesChanged), so the diff in
                            // UpdateGrantingPermission covers only the nodes listed in
                            // ListACLNodeIsGrantingVerbForRole. Run starts the action from here.
                            UpdateGrantingPermission(allowDeniesForGranting.ToArray(),
                                                     allowDeniesForRemoving.ToArray()).Run();
                        },
                        null, // discard changes
                        // reload
                        () =>
                            {
                                // Reload fetches the data again through the view, while discarding
                                // changes has no callback (null is passed for it).
                                View.ReloadData();
                            },
                        // Locker
                        UILockerDetails
                     );
        }

        /// <summary>
        /// Passed as the locker argument of the save/cancel unit, and it always returns null.
        /// </summary>
        private ControlLocker[] UILockerDetails
        {
            get { return null; }
        }

        #endregion
    }
}
