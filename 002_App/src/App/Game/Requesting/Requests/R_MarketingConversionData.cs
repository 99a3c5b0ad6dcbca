/*
 * Gets marketing conversion data from AppsFlyer and uploads it. Init asks for the data at
 * creation, and non-empty data with no error queues an R_MarketingConversionDataUpload, whose
 * result becomes this request's result. Missing data or an error completes the request as Failure.
 * With a TimeLife of -1 Requester never expires it, so it ends only through these callbacks.
 */
using System;
namespace App.Game.Requesting.Requests
{
	public class R_MarketingConversionData : RequestBase
	{
		public override float TimeLife
		{
			get
			{
				return -1f;
			}
		}
		public override bool IsSingle
		{
			get
			{
				return true;
			}
		}
		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			AppsFlyer.GetConversationData();
			AppsFlyer.WhenConversionDataReceived+= OnConversionDataReceived;
			return this;
		}
		private void OnConversionDataReceived(string conversionData, string error = "")
		{
			AppsFlyer.WhenConversionDataReceived-= OnConversionDataReceived;
			if (string.IsNullOrEmpty(error) && !string.IsNullOrEmpty(conversionData))
			{
				R_MarketingConversionDataUpload r_MarketingConversionDataUpload = Requester.Add<R_MarketingConversionDataUpload>(new object[]
				{
					conversionData
				});
				r_MarketingConversionDataUpload.WhenCompleteEvent+= new Action<IRequest, eRequestResult>(this.OnUploaded);
			}
			else
			{
				base.Complete(eRequestResult.Failure, new object[0]);
			}
		}
		private void OnUploaded(IRequest request, eRequestResult eRequestResult)
		{
			request.WhenCompleteEvent-= OnUploaded;
			base.Complete(eRequestResult, new object[0]);
		}
		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
		}
	}
}
