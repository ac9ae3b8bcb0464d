/*
 * Binds the embedded CrystalReport_Header_Landscape.rpt layout to a typed ReportClass, so callers
 * can load it and reach its sections through properties. ResourceName gives the bare file name,
 * and FullResourceName gives the namespace-qualified name used to find the resource. Both, like
 * NewGenerator, ignore their setters. Section1 through Section5 each return one entry of
 * ReportDefinition.Sections by position.
 */
namespace SuperMartReport.Header {
    public class CrystalReport_Header_Landscape : CrystalDecisions.CrystalReports.Engine.ReportClass {
        public CrystalReport_Header_Landscape() {
        }

        public override string ResourceName {
            get {
                return "CrystalReport_Header_Landscape.rpt";
            }
            set {
                // Do nothing
            }
        }

        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // Do nothing
            }
        }

        public override string FullResourceName {
            get {
                // This name is the namespace SuperMartReport.Header joined to ResourceName. It
                // must stay in step with both the namespace and the embedded file's name.
                return "SuperMartReport.Header.CrystalReport_Header_Landscape.rpt";
            }
            set {
                // Do nothing
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                // Positions are zero-based, so Section1 reads index 0 and Section5 reads index 4.
                // The properties assume the layout has at least five sections in this order.
                return this.ReportDefinition.Sections[0];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                // If sections in the .rpt are reordered or removed, these properties return
                // different sections, because they go by index rather than by name.
                return this.ReportDefinition.Sections[4];
            }
        }
    }
}
