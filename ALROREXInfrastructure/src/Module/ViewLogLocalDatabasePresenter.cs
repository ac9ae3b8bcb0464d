namespace ALROREX.Infrastructure.Module
{
    /// <summary>
    /// Presenter ViewLogLocalDatabase
    /// </summary>
    public class ViewLogLocalDatabasePresenter : ALROREX.Infrastructure.Interface.Presenter<ViewLogLocalDatabase>
    {
        /// <summary>
        /// View显示时显示之前初始化完毕.
        /// </summary>
        public override void OnViewShowup()
        {
            base.OnViewShowup();
        }

        /// <summary>
        /// View加载完毕.
        /// </summary>
        public override void OnViewLoaded()
        {
            base.OnViewLoaded();
        }

        /// <summary>
        /// View是否能被关闭.
        /// </summary>
        /// <param name="Caller"></param>
        /// <returns></returns>
        public override bool CanCloseView(ALROREX.Infrastructure.Interface.ActionItemCell Caller)
        {
            // Always allows closing, since this view holds no edits to lose.
            return true;
        }

        /// <summary>
        /// 最后检查View是否可以关闭.
        /// </summary>
        /// <param name="Caller"></param>
        /// <returns></returns>
        public override bool CloseView_LastVerification(ALROREX.Infrastructure.Interface.ActionItemCell Caller)
        {
            // Always passes the final close check, so closing is never blocked here.
            return true;
        }

        /// <summary>
        /// 当View关闭时触发.
        /// </summary>
        /// <param name="Caller"></param>
        /// <returns></returns>
        public override bool OnCloseView(ALROREX.Infrastructure.Interface.ActionItemCell Caller)
        {
            // Overrides below only forward to the base class, keeping its default behaviour for
            // unsaved data, saving, refresh and default loading.
            return base.OnCloseView(Caller);
        }

        /// <summary>
        /// 当前Presenter的View中是否存在未保存的数据.
        /// </summary>
        /// <returns></returns>
        public override bool HasUnsavedData()
        {
            return base.HasUnsavedData();
        }

        /// <summary>
        /// 保存Presenter中的数据.
        /// </summary>
        /// <param name="Caller"></param>
        /// <returns></returns>
        public override bool SaveData(ALROREX.Infrastructure.Interface.ActionItemCell Caller)
        {
            return base.SaveData(Caller);
        }

        /// <summary>
        /// 是否可以刷新数据.
        /// </summary>
        /// <param name="Caller"></param>
        /// <returns></returns>
        public override bool CanRefresh(ALROREX.Infrastructure.Interface.ActionItemCell Caller)
        {
            return base.CanRefresh(Caller);
        }

        /// <summary>
        /// 刷新数据.
        /// </summary>
        /// <param name="Caller"></param>
        /// <returns></returns>
        public override bool Refresh(ALROREX.Infrastructure.Interface.ActionItemCell Caller)
        {
            return base.Refresh(Caller);
        }

        /// <summary>
        /// 加载缺省数据.
        /// </summary>
        /// <param name="Caller"></param>
        /// <returns></returns>
        public override bool LoadDefaultData(ALROREX.Infrastructure.Interface.ActionItemCell Caller)
        {
            return base.LoadDefaultData(Caller);
        }
    }
}
