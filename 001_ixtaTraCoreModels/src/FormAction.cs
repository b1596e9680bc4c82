/*
 * Form actions as bit flags, so SendMail | SubscribeToNewsletter gives 5.
 */
using System;

namespace ixtaTra.Core.Models
{
    [Flags]
    public enum FormAction : int
    {
        SendMail = 1,
        SendHttpPostRequest = 2,
        SubscribeToNewsletter = 4
    }
}
