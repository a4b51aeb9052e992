// Namespaces that QuestXml, XmlInv/* and the economy callers use without a using line.
global using com.quavarex.i18n;
global using Modules.Economy;
