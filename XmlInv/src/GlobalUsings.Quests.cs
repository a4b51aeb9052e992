// The quest classes' namespace, used by QuestXml without a using line; built with the XmlInv/ files.
global using XmlInv;
