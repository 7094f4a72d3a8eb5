/*
 * Sends a plain email with the SMTP settings stored for its own container, implementing the IEmail
 * contract used for error notices. SendMail reloads host, port, to and from on every call through
 * GetConfig, which checks them in that order, stops at the first missing one and logs which
 * setting is absent. A failure while sending is written to the file log instead of being thrown.
 */
using System;
using Welranor.Framework.Service;
using System.Data;
using Welranor.Framework.ServiceAgent;
using System.Net.Mail;
using Welranor.DemoDSBusEmailServiceContract;



namespace Welranor.DemoDSBusComSet
{
	public class SmtpClientService : BaseService , IEmail 
	{
		
		public SmtpClientService()
		{
			
			
		}
		
		public void SendMail(string subject,string message)
		{
			
			string host = null;
			string port = null;
			string to = null;
			string from = null;

			if(GetConfig(ref host,ref port,ref to,ref from)==false)
			{
				return;
			}

			try
			{
				
				// A non-numeric port makes Convert.ToInt32 throw here, inside the try, so it is
				// logged like a send failure.
				SmtpClient client = new SmtpClient(host,Convert.ToInt32(port));   

				MailMessage myMessage = new MailMessage(from, to);   
				myMessage.Subject = subject;   
				myMessage.Body = message;   
								
				client.Send(myMessage);

			}catch(Exception ex)
			{
				this.ServiceAgent.FileLog.Write(ex.ToString());
			}
		}

		private bool GetConfig(ref string host,ref string port,ref string to ,ref string from)
		{
			

			DataRow[] rows= this.ServiceAgent.ConfigManager.GetConfigRows("EmailServiceProvider", this.ContainerId,null,null);
			
			if(rows==null)
			{		
					this.ServiceAgent.FileLog.Write("Smtp not defined");

					return false;
			}

			if(rows.Length==0)
			{
					this.ServiceAgent.FileLog.Write("Smtp not defined");

					return false;
			}
			
			// Only the first row is used; Convert.ToString turns a DBNull value into an empty
			// string, so an unset column counts as not defined.
			host=Convert.ToString(rows[0]["host"]);
			
			if(host=="")
			{
					this.ServiceAgent.FileLog.Write("Smtp [host] not defined");

					return false;
			}
			
			
			port=Convert.ToString(rows[0]["port"]);

			if(port=="")
			{
					this.ServiceAgent.FileLog.Write("Smtp [port] not defined");

					return false;
			}
			
			to=Convert.ToString(rows[0]["to"]);

			if(to=="")
			{
					this.ServiceAgent.FileLog.Write("Smtp [to] not defined");

					return false;
			}

			from=Convert.ToString(rows[0]["from"]);

			if(from=="")
			{
					this.ServiceAgent.FileLog.Write("Smtp [from] not defined");

					return false;
			}
		
			return true;
		}
	}
}
