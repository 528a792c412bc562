/*
 * Creates a NewUserForm and hooks its CreateUser event to a handler that has an empty body.
 */
using System;
using ElbeRel.View.User;
using log4net;

namespace ElbeRel.Presenter.User
{
    class NewUser : PresenterBase<NewUserForm>
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(NewUser));

        public NewUser()
        {
            this.View = new NewUserForm();
            this.View.CreateUser += new Action(CreateUser);
          
        }

        private void CreateUser()
        {

        }
    }
}
