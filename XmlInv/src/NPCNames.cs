/*
 * Each time the object is enabled, it parses an XML name list and gathers the text of every
 * "entry" element that sits two levels below the root. It then puts a name on the label: the
 * translated firstName, a space, and a random entry.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

public class NPCNames : MonoBehaviour
{
    public TextAsset nameList;
    public UILabel nameLable;
    XmlDocument xmlDoc;
    public ArrayList nameArray;
    public string firstName;
    string lastName;

    void OnEnable()
    {
        xmlDoc = new XmlDocument();
        // A null resolver means the document's external references are not fetched while it loads.
        xmlDoc.XmlResolver = null;
        xmlDoc.LoadXml(nameList.text);
        ParseXML();
    }
    void ParseXML()
    {
        // Uses the document's first child node as the root, so the text must begin with the root
        // element rather than a declaration or comment.
        XmlNodeList levels = xmlDoc.ChildNodes[0].ChildNodes;
        int i = 0;
        nameArray = new ArrayList();
        foreach (XmlNode node in levels)
        {
            XmlNodeList levelcontent = node.ChildNodes;
            foreach (XmlNode child in levelcontent)
            {
                if (child.Name == "entry")
                {
                    nameArray.Add(child.InnerText);
                }
            }
            i++;
        }
        RandomName();
    }
    public void RandomName()
    {
        if (nameLable != null)
            nameLable.text = T.Mobs(firstName) + " " + (string)(nameArray[UnityEngine.Random.Range(0, nameArray.Count)]);
    }
}
