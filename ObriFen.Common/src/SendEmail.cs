using System;
using System.Net.Mail;
using System.ComponentModel;
using System.Net;

namespace ObriFen.Common
{
	public class SendEmail
	{
		public SendEmail()
		{ }
		//声明静态变量mailsent,判断状态
		private static bool mailsent = false;
		//发送完成时调用的方法
		private static void SendCompletedCallback(object sender, AsyncCompletedEventArgs e)
		{
			// Get the unique identifier for this asynchronous operation.
			String token = (string)e.UserState;
			//如果取消了发送则提示
			if (e.Cancelled != false)
			{
				alert.show(string.Format("[{0}]Send canceled", token));

			}
			//如果发送发生错误则提示
			if (e.Error != null)
			{
				alert.show(string.Format("[{0}]{1}", token, e.Error.ToString()));
			}
			else
			{
				alert.show("Message sent!");
			}
			mailsent = true;
		}
		/// <summary>
		/// 发送邮件
		/// </summary>
		/// <param name="To">发送邮件到</param>
		/// <param name="subject">邮件标题</param>
		/// <param name="body">邮件内容</param>
		public static void Send(string To, string subject, string body)
		{
			try
			{
				// Fixed account; host and port from the SmtpHost/SmtpPort settings (default port 25).
				sendMail("sender@mail.example", "<SMTP_PASSWORD>", System.Configuration.ConfigurationManager.AppSettings["SmtpHost"] ?? "smtp.126.com", //提交到那台SMTP邮件服务器
				int.Parse(System.Configuration.ConfigurationManager.AppSettings["SmtpPort"] ?? "25"), To, subject, body);
			}
			catch (Exception Ept)
			{
				alert.show("send failed:" + Ept.Message.ToString());

			}
		}

		/// <summary>
		/// 发送邮件
		/// </summary>
		/// <param name="mailNo"></param>
		/// <param name="mailNoPwd"></param>
		/// <param name="host"></param>
		/// <param name="Port"></param>
		/// <param name="mailto"></param>
		/// <param name="subject"></param>
		/// <param name="body"></param>
		public static void sendMail(string mailNo, string mailNoPwd, string host, int Port, string mailto, string subject, string body)
		{
			String token = Guid.NewGuid().ToString();
			try
			{
				MailMessage message = new MailMessage(mailNo, mailto);
				message.Subject = subject;
				message.Body = body;
				// The body is sent as HTML, so callers must encode any user text placed in it.
				message.IsBodyHtml = true;
				SmtpClient mailClient = new SmtpClient();
				mailClient.Host = host;
				mailClient.Port = Port;
				mailClient.Credentials = new NetworkCredential(mailNo, mailNoPwd);
				// Synchronous send; SendCompletedCallback is not attached, so it never runs for
				// this path.
				mailClient.Send(message);
			}
			catch (Exception ex)
			{
				// Every exception is caught and rethrown, so the caller can tell that the send
				// failed.
				if (ex is SmtpException)
				{
					ex.ToString();
				}
				else
				{
				}
				throw;
			}
		}


	}
}
