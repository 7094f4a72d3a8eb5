/*
 * Defines a Crystal Reports report class that fixes the name of its report resource and exposes
 * the first five sections of its layout as properties. CachedSalesList.CreateReport builds an
 * instance of it and passes along its own Site. Each section property reads
 * ReportDefinition.Sections by position.
 */
using System.ComponentModel;
using System.Drawing.Printing;

namespace Welranor.DemoServiceConsumerComSet
{
    public class SalesList : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public SalesList()
        {
        }

        /// <summary>
        /// The getter always returns the same fixed name, and the setter drops any assigned value,
        /// so this property cannot switch the report to another layout.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "SalesList.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// These two attributes keep each section property out of the property grid and out of
        /// designer-generated code.
        /// </summary>
        [Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
				return this.ReportDefinition.Sections[0];
            }  
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
				return this.ReportDefinition.Sections[1];
            }  
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
				return this.ReportDefinition.Sections[2];
            }  
        }

        [Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
				return this.ReportDefinition.Sections[3];
            }  
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
				// Sections is indexed from zero, so Section5 reads index 4 and assumes the layout
				// has at least five sections.
				return this.ReportDefinition.Sections[4];
            }  
        }
    }
}
