using System;
using System.ComponentModel;
using System.Drawing;

namespace Welranor.DemoServiceConsumerComSet
{
	// This object is a non-visual component meant to be dropped
	// onto a form or inserted into a Components collection.
	[ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions),"report.bmp")]
	public class CachedSalesList : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
	{
		public CachedSalesList()
		{
		}
		        
        [Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable 
		{
			get {return true;}
			// The setter discards its value, so IsCacheable always reads true.
			set {}
		}
        
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool ShareDBLogonInfo
		{
			// Always false; assigning a value has no effect.
			get {return false;}
			set {}
		}
		
		[Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut 
		{
			// Always the library's default timeout, whatever is assigned.
			get {return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;}
			set {}
		}

		public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			// Each call builds a new SalesList. Passing on Site gives it the same container as
			// this component.
			SalesList rpt = new SalesList();
			rpt.Site = Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
		{
			string key = null;
			//The following is the rules for a cache key.
			//if it returns null, then the ObjectFactory's logic will be applied.
			//if it returns Non-null, then it will uniquely identify a report instance.
			                    
			return key;
		}       
	}
}
