/*
 * Wraps each service call: the base interceptor runs the call first, then the result is checked
 * against the call's contract terms and logged. When a term asks for email on exception and the
 * call failed, the exception text is mailed through the IEmail service that the email container
 * hands out under the "SMTP" type. Successful calls write one log line with the time, user code,
 * method name and, if the request carries it, the client host name; failed calls are not logged
 * here.
 */
using System;

using System.Runtime.Remoting.Messaging;
using Welranor.Framework.ContextData;
using Welranor.Framework.ServiceProxy;
using Welranor.DemoDSBusEmailServiceContract;

namespace Welranor.DemoDSBusComSet
{
	public class SalesServiceInterceptor : ServiceInterceptor
	{
		public SalesServiceInterceptor()
		{
		
		}

		public override System.Runtime.Remoting.Messaging.IMessage Intercept(Type type, System.Runtime.Remoting.Messaging.IMessage request)
		{
			IMessage response = base.Intercept(type,request);
	
			HandleContractTerm(request,response);

			IMethodReturnMessage mret = (IMethodReturnMessage) response;
			
			//cetak log
			if(mret.Exception==null)
			{
				string prt=null;
				CallContextData contextData = (CallContextData) mret.LogicalCallContext.GetData("SystemContextData");
				
				prt="*** "+DateTime.Now.ToString()+" UserCode:"+Convert.ToString(contextData.GetData("UserCode"))+" MethodName:"+mret.MethodName;

				if(request.Properties.Contains("ClientHostName"))
				{
					   prt = prt + " HostName:" + Convert.ToString(request.Properties["ClientHostName"]);
				}


				this.ServiceAgent.FileLog.Write(prt);
			}
			
			return response;
		}

		private void HandleContractTerm(System.Runtime.Remoting.Messaging.IMessage request, System.Runtime.Remoting.Messaging.IMessage response)
		{
			if(IsEmailOnExceptionTerm(request))
			{
				Exception ex = GetException(response);
								
				// Only a call that ended in an exception triggers the email.
				if(ex!=null)
				{
					IEmail emailService=GetEmailService();
					
					// A stopped or not yet started email container has no service to send with.
					if(emailService!=null)
					{
						emailService.SendMail("System Error Notification",ex.ToString());
					}
				}
			}
		}
		
		private bool IsEmailOnExceptionTerm(System.Runtime.Remoting.Messaging.IMessage request)
		{

					
			// Each term is read as an object array whose first item is the term name and whose
			// second is its value; for example {"OnExceptionTerm","email"} returns true, while a
			// null or empty list returns false.
			object[] terms=GetContractTerm(request);

			if(terms!=null)
			{
				if(terms.Length>0)
				{
					for(int i=0;i<terms.Length;i++)
					{
						object[] term=(object[]) terms[i];

						if(Convert.ToString(term[0])=="OnExceptionTerm")
						{
							if(Convert.ToString(term[1])== "email")
							{

								return true;
							}
								
						
						}
					}
				}
			}


			return false;
		}


		private Exception GetException(System.Runtime.Remoting.Messaging.IMessage response)
		{
			IMethodReturnMessage mret = (IMethodReturnMessage) response;

			return mret.Exception;

		}

		/// <summary>
		/// The type "SMTP" must match what EmailServiceProviderContainer answers to in
		/// GetContainerService; null while that container is stopped.
		/// </summary>
		private IEmail GetEmailService()
		{
			// get SPC
			string spcId = this.ServiceAgent.GetServiceAgentData("EmailSPC");

			// get service from SPC/SC
			return (IEmail) this.ServiceAgent.GetServiceContainerService(spcId,null,"SMTP");
		}
	}
}
