/*
 * An online payment provider built on PaymentMethodEntity. It reports PaymentType.Online and uses
 * its own Name as the method name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixtaTra.Core.Models;

public class PaymentProvider : PaymentMethodEntity, IPaymentProviderTranslation
{
    protected override PaymentType GetPaymentType() => PaymentType.Online;

    public override string GetName() => Name;

    public string Name { get; set; }

    public PaymentProviderType Type { get; set; }

    public string Description { get; set; }

    public Guid? LogoId { get; set; }
    public virtual ImageFile Logo { get; set; }

    public bool IsEnabled { get; set; }

    /// <summary>
    /// Each new instance gets a fresh random Guid unless a later assignment replaces it.
    /// </summary>
    public Guid PublicKey { get; set; } = Guid.NewGuid();

    public string WebhookToken { get; set; }

    /// <summary>
    /// Name/value rows of provider configuration; PaymentProviderSettings offers a dictionary view.
    /// </summary>
    public virtual ICollection<PaymentProviderSetting> Settings { get; set; } = new List<PaymentProviderSetting>();

    public virtual ICollection<PaymentProviderTranslation> Translations { get; set; } = new List<PaymentProviderTranslation>();
}
