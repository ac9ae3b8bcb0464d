using ALROREX.Infrastructure.Interface.LogicalState;

namespace ALROREX.Infrastructure.Client.Services.WCF
{
    /// <summary>
    /// Owns the cells of the client system service. All start inactive except LoggedOut, since the
    /// client starts without a session.
    /// </summary>
    public class ClientSystemService_Cells_Holder : CellsHolder<IClientSystemService_CellList>, IClientSystemService_CellList
    {
        public override string NameSeed
        {
            get { return @"CSS~Cells"; }
        }

        private bool Disposed;

        public ICell Login { get; private set; }
        public ICell Logout { get; private set; }
        public ICell LoggedIn { get; private set; }
        public ICell LoggedOut { get; private set; }
        public ICell LoginUsingGlobalConfig { get; private set; }
        public ICell ReLogin { get; private set; }
        public ICell LoginFailed { get; private set; }
        public ICell LogoutFailed { get; private set; }
        public ICell ChannelFaulted { get; private set; }

        public ClientSystemService_Cells_Holder(IPolar Owner)
            : base(Owner)
        {
            // The second argument is the initial active state; only LoggedOut starts true.
            Login = new Cell(this, false, null, null, true) { Name = "Login" };
            Logout = new Cell(this, false, null, null, true) { Name = "Logout" };
            LoggedIn = new Cell(this, false, null, null, true) { Name = "LoggedIn" };
            LoggedOut = new Cell(this, true, null, null, true) { Name = "LoggedOut" };
            LoginUsingGlobalConfig = new Cell(this, false, null, null, true) { Name = "LoginUsingGlobalConfig" };
            ReLogin = new Cell(this, false, null, null, true) { Name = "ReLogin" };
            LoginFailed = new Cell(this, false, null, null, true) { Name = "LoginFailed" };
            LogoutFailed = new Cell(this, false, null, null, true) { Name = "LogoutFailed" };
            ChannelFaulted = new Cell(this, false, null, null, true) { Name = "ChannelFaulted" };

            // Dispose releases only the cells in _CellsList, so a cell created above must also be
            // added here.
            _CellsList.Add(Login);
            _CellsList.Add(Logout);
            _CellsList.Add(LoggedIn);
            _CellsList.Add(LoggedOut);
            _CellsList.Add(LoginUsingGlobalConfig);
            _CellsList.Add(ReLogin);
            _CellsList.Add(LoginFailed);
            _CellsList.Add(LogoutFailed);
            _CellsList.Add(ChannelFaulted);
        }

        public override void Dispose()
        {
            // The Disposed flag makes later calls do nothing, so each cell and the base are
            // disposed once.
            if (!Disposed)
            {
                Disposed = true;
                foreach (ICell C in _CellsList)
                    C.Dispose();
                // Cells are disposed before the base holder.
                base.Dispose();
            }
        }
    }
}
