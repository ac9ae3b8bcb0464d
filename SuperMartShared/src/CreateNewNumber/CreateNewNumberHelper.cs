namespace SuperMartShared.CreateNewNumber
{
    /// <summary>
    /// The numbering the program uses; the main window sets it at startup.
    /// </summary>
    public static class CreateNewNumberHelper
    {
        private static CreateNewNumber _Intance;

        /// <summary>
        /// The numbering set at startup, or the standard one when none was set.
        /// </summary>
        public static CreateNewNumber Intance
        {
            get
            {
                if (_Intance == null) _Intance = new CreateNewNumber();
                return _Intance;
            }
        }

        public static void SetCreateNewNumber(CreateNewNumber createNewNumber)
        {
            _Intance = createNewNumber;
        }
    }
}
