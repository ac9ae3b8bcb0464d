/*
 * Gives the Crystal Reports caching layer a component that builds new
 * CrystalReport_Header_Landscape instances through CreateReport. Its settings are fixed: caching
 * is on, database logon info is not shared, and the library's default timeout applies. Each setter
 * discards its value, so assignments from a designer or caller have no effect.
 */
namespace SuperMartReport.Header {

    [System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedCrystalReport_Header_Landscape : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
    
        public CachedCrystalReport_Header_Landscape()
        {
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
                // Do nothing.
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
                // Do nothing.
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                // The timeout comes from the library's own default constant, and the setter below
                // cannot override it.
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                // Do nothing.
            }
        }

        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            CrystalReport_Header_Landscape rpt = new CrystalReport_Header_Landscape();
            // Hands this component's Site to the new report, so the report joins the same
            // container context this component was placed in.
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            // No request-specific key is built here; every request gets null whatever it contains.
            string key = null;
            return key;
        }
    }
}
