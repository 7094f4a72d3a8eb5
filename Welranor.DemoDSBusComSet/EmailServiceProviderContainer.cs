/*
 * Hosts an SMTP mail service inside the service container framework and keeps its settings in a
 * config table named EmailServiceProvider. Initialize makes sure the table exists. Start builds a
 * SmtpClientService tied to this container's Id and agent, and Stop drops it, so
 * GetContainerService hands out a service only between Start and Stop. ShowProperties opens a form
 * on the same container Id for editing the settings.
 */
using System;
using Welranor.Framework.ServiceContainer;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using System.Runtime.Remoting.Lifetime;


namespace Welranor.DemoDSBusComSet
{
	public class EmailServiceProviderContainer : BaseServiceContainer
	{
		/// <summary>
		/// Null before Start and after Stop, so callers of GetContainerService must handle a null
		/// result.
		/// </summary>
		private SmtpClientService smtpClientService=null;	


		public EmailServiceProviderContainer()
		{
		}

		public override string Name()
		{
			return "EmailServiceProviderContainer";
		}

		public override string Description()
		{
			return "SMTP Client Service Provider Container";
		}

		public override void Initialize()
		{
			this.CreateConfigTable();
		}


		public override void Start()
		{
			this.StartEmailService();
		}

		public override void Stop()
		{
			this.StopEmailService();
		}

		public override void StartComplete()
		{
			base.StartComplete ();
		}



		public override object GetContainerService(string serviceId, string serviceType)
		{
			// The serviceId argument is ignored; only the type string picks the service, and any
			// type other than "SMTP" gets null.
			if(serviceType=="SMTP")
			{
				return this.smtpClientService;
			}
			else
			{
				return null;
			}
		
		}

		public override void ShowProperties()
		{
			this.ShowEmailSetup();
		}
		
		
		private void CreateConfigTable()
		{

			// The table is created only when it is missing, so settings saved earlier survive
			// later calls of Initialize.
			if(ServiceAgent.ConfigManager.GetConfigTable("EmailServiceProvider")==null)
			{
				string[] name=new string[4];
				string[] dataType=new string[4];


				name[0]="host";
				dataType[0]="System.String";

				name[1]="port";
				dataType[1]="System.String";

				name[2]="to";
				dataType[2]="System.String";

				name[3]="from";
				dataType[3]="System.String";

				ServiceAgent.ConfigManager.CreateConfigTable("EmailServiceProvider",name,dataType,true);


				string[] indexColumns=new string[]{"containerid"};
				ServiceAgent.ConfigManager.CreateTableUniqueIndex("EmailServiceProvider","emailIndex",indexColumns);
			}
		}



		private void StartEmailService()
		{
			smtpClientService=new SmtpClientService();
			smtpClientService.ServiceAgent=this.ServiceAgent;
			smtpClientService.ContainerId=this.Id;
			
		}
		private void StopEmailService()
		{
			smtpClientService=null;
		}

		private void ShowEmailSetup()
		{
			FrmEmail frm=new FrmEmail();
			
			frm.ServiceAgent=this.ServiceAgent;
			frm.ContainerId=this.Id;

			frm.Show();
		}
	}
}
