/*
 * Form kinds: login, register, contact and subscription, numbered 0 to 3.
 */
namespace ixtaTra.Core.Models
{
    public enum FormType : int
    {
        LoginForm = 0,
        RegisterForm = 1,
        ContactForm = 2,
        SubscriptionForm = 3
    }
}
