/*
 * Wraps a Crystal Reports layout loaded from the embedded resource SalesList.rpt as a typed
 * report, with properties for its first five sections by position. A companion component supplies
 * that report to the report cache: it builds a new SalesList on each CreateReport call, passing
 * along its own Site, and reports fixed cache settings whose setters discard assigned values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Welranor.DemoServiceConsumerComSet
{
	/// <summary>
	/// Summary description for SalesList.
	/// </summary>
	 
	public class SalesList : ReportClass
	{
		public SalesList()
		{
		}

		public override string ResourceName
		{
			get
			{
				// The resource name is fixed; the empty setter ignores any value assigned.
				return "SalesList.rpt";
			}
			set
			{
			}
		}

		 
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				// Sections are read by position, so Section1 is index 0 and Section5 is index 4 in
				// the report definition.
				return ReportDefinition.Sections[0];
			}
		}

		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return ReportDefinition.Sections[1];
			}
		}

		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}

		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}

	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}
	}

	
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedSalesList : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
	{
		public CachedSalesList()
		{
		}

		 
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			// Always true; the empty setter means assignments have no effect.
			get { return true; }
			set { }
		}

		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get { return false; }
			set { }
		}

	  
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			// Uses the library's default timeout constant rather than a stored value.
			get { return CachedReportConstants.DEFAULT_TIMEOUT; }
			set { }
		}

		 
		public virtual ReportDocument CreateReport()
		{
			SalesList rpt = new SalesList();
			// Copying Site gives the new report the same container as this component.
			rpt.Site = this.Site;
			return rpt;
		}

		
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// Always null, so no request data contributes a custom cache key.
			String key = null;

			return key;
		}
	}
}
