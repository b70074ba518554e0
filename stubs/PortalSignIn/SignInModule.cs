// Stand-in for the portal's sign-in, which is not part of the project: an IHttpModule, registered in
// Web.config, that signs in the user whose login the appSettings key "SignInStandInLogin" names, by
// putting the portal's TimeTrackLogic for that user in the session, when that user exists.
using System;
using System.Configuration;
using System.Web;

namespace PortalSignIn {
	public class SignInModule : IHttpModule {
		public void Init(HttpApplication application) {
			application.PostAcquireRequestState += (sender, e) => SignIn(application.Context);
		}

		public void Dispose() {
		}

		static void SignIn(HttpContext context) {
			string login = ConfigurationManager.AppSettings["SignInStandInLogin"];
			if(context.Session == null || context.Session[BasePageExtended.TimeTrackLogicSessionKey] != null || String.IsNullOrEmpty(login)) {
				return;
			}
			TimeTrackLogic timeTrackLogic = new TimeTrackLogic(login);
			if(timeTrackLogic.Logic.EmployeeDetails.User.IdUsers != Guid.Empty) {
				context.Session[BasePageExtended.TimeTrackLogicSessionKey] = timeTrackLogic;
			}
		}
	}
}
