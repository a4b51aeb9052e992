/*
 * Stores named values of any type in a hashtable for actions to share, with typed lookups that
 * return the type's default when a name is missing or holds another type. Every write first
 * removes the old entry, and every removal asks each registered belief whether it depends on that
 * name, removing the belief's own item in turn. NestedActionContext reads its own table first and
 * falls back to a secondary context, while writes stay local.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace RAIN.Action
{
  public class ActionContext
  {
    private Hashtable _contextItems = new Hashtable();
    private List<RAIN.Belief.ContextItemBelief> _contextBeliefs = new List<RAIN.Belief.ContextItemBelief>();
    
    public ActionContext()
    {
    }
   
    /// <summary>
    /// Any exception during lookup is swallowed, so missing, mistyped and failing reads all give
    /// default(T); e.g. an int stored under a name and read as string gives null.
    /// </summary>
    public virtual T GetContextItem<T>(String itemName)
    {
      try
      {
        if (_contextItems.ContainsKey(itemName))
        {
          Object v = (Object)_contextItems[itemName];
          if (v is T)
          {
            return (T)v;
          }
        }
      }
      catch { }

      return default(T);
    }

    public void AddContextItem<T>(String itemName, T value, bool replaceIfExists)
    {
      if (replaceIfExists || !_contextItems.ContainsKey(itemName))
        this.AddContextItem(itemName, value);
    }

    public void SetContextItem<T>(String itemName, T value)
    {
      // Removing first keeps Hashtable.Add from throwing on a duplicate name and triggers the
      // dependent belief updates.
      RemoveContextItem(itemName);
      _contextItems.Add(itemName, value);
    }

    public void AddContextItem<T>(String itemName, T value)
    {
      RemoveContextItem(itemName);
      _contextItems.Add(itemName, value);
    }
    
    public void RemoveContextItem(String itemName)
    {
      if (_contextItems.ContainsKey(itemName)) { _contextItems.Remove(itemName); }
      UpdateContextBeliefs(itemName);
    }
    
    public virtual bool ContextItemExists(String itemName)
    {
      return _contextItems.ContainsKey(itemName);
    }

    private void UpdateContextBeliefs(String justChanged)
    {
      foreach(RAIN.Belief.ContextItemBelief cib in _contextBeliefs)
      {
        if (cib.Dependant(justChanged)) { RemoveContextItem(cib.ContextItemName()); }
      }
    }
  }

  public class NestedActionContext : ActionContext
  {
    public ActionContext secondaryContext;

    public NestedActionContext()
    {
    }

    public override T GetContextItem<T>(String itemName)
    {
      // A name found here but holding another type returns the default without consulting the
      // secondary context.
      if (base.ContextItemExists(itemName))
      {
        return base.GetContextItem<T>(itemName);
      }
      else if (secondaryContext != null)
      {
        return secondaryContext.GetContextItem<T>(itemName);
      }
      return default(T);
    }

    public override bool ContextItemExists(String itemName)
    {
      if (base.ContextItemExists(itemName)) { return true; }
      if (secondaryContext != null) { return secondaryContext.ContextItemExists(itemName); }
      return false;
    }
  }
}
