/*
 * Holds a product record for XML serialization: sku is an attribute, and price, title, sprite and
 * description are elements.
 */
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

public class UpgradeProduct
{
    [XmlAttribute] 
    public string sku;
    public int[] price;
    public string title;
    public string sprite;
    public string description;
}
