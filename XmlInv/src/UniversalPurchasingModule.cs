/*
 * Keeps one lazily created purchasing module. Configure gives it a new, empty extension provider,
 * which replaces any earlier one.
 */
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;

public class UniversalPurchasingModule : AbstractPurchasingModule
{
    /// <summary>
    /// Stays null until Configure has run.
    /// </summary>
    public UniversalExtensionProvider extensions { get; private set; }

    static UniversalPurchasingModule module;
    public static UniversalPurchasingModule Instance()
    {
        if (module == null)
        {
            module = new UniversalPurchasingModule();
        }
        return module;
    }

    public override void Configure()
    {
        extensions = new UniversalExtensionProvider();
    }
}
