namespace ALROREX.Infrastructure.Client.Utilities.MessageBoxHelper
{
    /// <summary>
    /// Tells the user how an ACL change ended: an empty error text means it succeeded, otherwise
    /// the failure is shown with the server's error text.
    /// </summary>
    public static class ACLMessage
    {
        public static void ShowDelete(string objName, string sError)
        {
            Show(objName, "deleted", sError);
        }

        public static void ShowInsert(string objName, string sError)
        {
            Show(objName, "inserted", sError);
        }

        public static void ShowUpdate(string objName, string sError)
        {
            Show(objName, "updated", sError);
        }

        public static void ShowAssign(string objName, string sError)
        {
            Show(objName, "assigned", sError);
        }

        private static void Show(string objName, string action, string sError)
        {
            if (string.IsNullOrEmpty(sError))
                MessageHelper.MessageHelper.ShowMesageSuccess(string.Format("{0} {1} successfully!", objName, action));
            else
                MessageHelper.MessageHelper.ShowMesageFail(string.Format("{0} {1} failed!\n{2}", objName, action, sError));
        }
    }
}
