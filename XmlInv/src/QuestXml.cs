/*
 * Defines the object model that XmlSerializer reads a quest definition into: a root quest element
 * with npc and title attributes, an array of complete elements, optional daily and nojournal
 * markers, and a list of steps whose element name picks the Step subclass. Steps nest drawables,
 * an info panel, dialog text and options, and each option holds a list of nodes, again chosen by
 * element name. Node is the shared base, and many subclasses provide a copy constructor behind
 * Clone for deep copies. Create overrides then turn parsed data into runtime objects: drawables
 * into QuestDrawable, option nodes into QuestOptionNode, and steps through Quest or static step
 * factories.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

#region QuestXml

/// <summary>
/// Root type for XmlSerializer. The nested classes below are the element types that child elements
/// map onto, so their field names and attribute arguments define the XML vocabulary that is
/// accepted.
/// </summary>
[Serializable, XmlRoot("quest")]
public class QuestXml
{
  #region Serializable

  [XmlAttribute]
  public string npc;
  [XmlAttribute]
  public string title;
  [XmlElement("complete")]
  public Complete[] completes;
  /// <summary>
  /// Node has no fields, so for daily and nojournal only one thing is recorded after
  /// deserialization: whether the element was present (non-null).
  /// </summary>
  [XmlElement]
  public Node daily;
  [XmlElement]
  public Node nojournal;
  /// <summary>
  /// Several XmlElement attributes on one array let XmlSerializer choose the element type from the
  /// tag name. For example, a killstep element becomes a KillStep and a plain step element a Step,
  /// and mixed tags keep their document order in the array.
  /// </summary>
  [XmlElement("collectstep", typeof(CollectStep))]
  [XmlElement("removestep", typeof(RemoveStep))]
  [XmlElement("craftstep", typeof(CraftStep))]
  [XmlElement("killstep", typeof(KillStep))]
  [XmlElement("consumestep", typeof(ConsumeStep))]
  [XmlElement("step", typeof(Step))]
  public Step[] steps;
  #endregion

  #region Nodes

  /// <summary>
  /// Base of every XML node type. Because Node has no fields, the new empty Node returned by Clone
  /// is a complete copy. Subclasses that carry data override Clone with their copy constructors.
  /// </summary>
  [Serializable]
  public class Node
  {
    public Node() { }
    public virtual Node Clone() { return new Node(); }
  }

  [Serializable]
  public class NodeDrawable : Node
  {
    public NodeDrawable() { }
    public override Node Clone() { return new NodeDrawable(); }

    /// <summary>
    /// Factory hook that turns parsed data into a runtime QuestDrawable. The base throws, so only
    /// types that override it can be created. Label, Row and LabelInfo pass sheet on to their
    /// runtime objects; the other overrides ignore it.
    /// </summary>
    public virtual QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI) {
      throw new Exception("Create unsupported");
    }
  }

  [Serializable]
  public class NodeOption : Node
  {
    [XmlElement]
    public Node inverse;

    public NodeOption() { }
    /// <summary>
    /// Deep-copies the optional inverse node through its own Clone so the copy never shares it with
    /// the source; a null inverse stays null.
    /// </summary>
    public NodeOption(NodeOption node)
    {
      if(node.inverse != null) {
        inverse = node.inverse.Clone();
      }
    }
    public override Node Clone() { return new NodeOption(this); }

    /// <summary>
    /// Factory for the runtime option node bound to a quest. The base throws, so a parsed option
    /// type without an override cannot be created.
    /// </summary>
    public virtual QuestOptionNode Create(Quest quest) {
      throw new Exception("Create unsupported");
    }
  }
  #endregion

  #region Content

  /// <summary>
  /// Text comes from the element's inner text. lang defaults to "N", and, as with the other
  /// DefaultValue attributes here, XmlSerializer leaves the attribute out when writing if it still
  /// equals that default.
  /// </summary>
  [Serializable]
  public class Dialog : Node
  {
    [XmlText]
    public string text;
    [DefaultValue("N"), XmlAttribute]
    public string lang = "N";
  }

  [Serializable]
  public class DialogOptions : Dialog
  {
    [XmlElement]
    public Append append;
    [XmlElement]
    public Replace replace;
  }

  [Serializable]
  public class Intro : DialogOptions { }

  [Serializable]
  public class Desc : DialogOptions
  {
    /// <summary>
    /// intro is parsed as a data-less Node, so only the presence of an intro child is recorded.
    /// </summary>
    [XmlElement("intro")]
    public Node intro;
  }

  [Serializable]
  public class Finish : DialogOptions { }
  #endregion

  #region Draw

  [Serializable]
  public class Lerp
  {
    [DefaultValue(0f), XmlAttribute]
    public float start;
    [DefaultValue(0f), XmlAttribute]
    public float wait;
    [DefaultValue(true), XmlAttribute]
    public bool loop = true;
    [DefaultValue(true), XmlAttribute]
    public bool reverse = true;
    [DefaultValue(1f), XmlAttribute]
    public float speed = 1f;
    [XmlElement]
    public Transform from;
    [XmlElement]
    public Transform to;

    public Lerp() { }

    /// <summary>
    /// Copy constructor that clones from and to through Transform.Clone, so both must be non-null
    /// or a NullReferenceException is thrown. The as cast always succeeds because every Transform
    /// subclass returns a Transform from Clone.
    /// </summary>
    public Lerp(Lerp lerp)
    {
      this.loop = lerp.loop;
      this.reverse = lerp.reverse;
      this.speed = lerp.speed;
      this.start = lerp.start;
      this.wait = lerp.wait;
      this.from = lerp.from.Clone() as Transform;
      this.to = lerp.to.Clone() as Transform;
    }

    public Lerp Clone() { return new Lerp(this); }
  }

  [Serializable]
  public class Position
  {
    [DefaultValue(0), XmlAttribute]
    public float x;
    [DefaultValue(0), XmlAttribute]
    public float y;
    [DefaultValue(0), XmlAttribute]
    public float z;

    public Position() { }

    public Position(float x, float y, float z)
    {
      this.x = x;
      this.y = y;
      this.z = z;
    }

    public Position Clone() { return new Position(x, y, z); }
  }

  [Serializable]
  public class Rotation
  {
    [DefaultValue(0), XmlAttribute]
    public float angle;

    public Rotation() { }

    public Rotation(float angle)
    {
      this.angle = angle;
    }

    public Rotation Clone() { return new Rotation(angle); }
  }

  /// <summary>
  /// Both axes default to 1, in the initializer and in DefaultValue alike, so omitted attributes
  /// read back as 1 rather than 0.
  /// </summary>
  [Serializable]
  public class Scale
  {
    [DefaultValue(1), XmlAttribute]
    public float x = 1f;
    [DefaultValue(1), XmlAttribute]
    public float y = 1f;

    public Scale() { }

    public Scale(float x, float y)
    {
      this.x = x;
      this.y = y;
    }

    public Scale Clone() { return new Scale(x, y); }
  }

  /// <summary>
  /// Shared placement data for drawables: optional position, rotation, scale, lerp and a data-less
  /// persist marker, plus a location string that defaults to "Quest".
  /// </summary>
  [Serializable]
  public class Transform : NodeDrawable
  {
    [XmlElement]
    public Position position;
    [XmlElement]
    public Rotation rotation;
    [XmlElement]
    public Scale scale;
    [XmlElement]
    public Lerp lerp;
    [XmlElement]
    public Node persist;
    [DefaultValue("Quest"), XmlAttribute]
    public string location = "Quest";

    public Transform() { }

    /// <summary>
    /// Deep copy in which each optional part is cloned only when present, so nulls carry over as
    /// nulls. location is copied unconditionally and must not be null, because string.Copy throws
    /// ArgumentNullException on null.
    /// </summary>
    public Transform(Transform trans)
    {
      this.location = string.Copy(trans.location);

      if(trans.position != null) {
        this.position = trans.position.Clone();
      }

      if(trans.rotation != null) {
        this.rotation = trans.rotation.Clone();
      }

      if(trans.scale != null) {
        this.scale = trans.scale.Clone();
      }

      if(trans.lerp != null) {
        this.lerp = trans.lerp.Clone();
      }

      if(trans.persist != null) {
        this.persist = trans.persist.Clone();
      }
    }

    public override Node Clone() { return new Transform(this); }
  }

  /// <summary>
  /// Colour given either by name or by RGBA components that default to opaque white. A non-empty
  /// name takes priority over the components in both ToColor and ToString.
  /// </summary>
  [Serializable]
  public class Color
  {
    [DefaultValue(null), XmlAttribute]
    public string name;
    [DefaultValue(1), XmlAttribute]
    public float r = 1f;
    [DefaultValue(1), XmlAttribute]
    public float g = 1f;
    [DefaultValue(1), XmlAttribute]
    public float b = 1f;
    [DefaultValue(1), XmlAttribute]
    public float a = 1f;

    public Color() { }

    /// <summary>
    /// An empty name is not copied and stays null. Both cases mean "no name" here, because every
    /// check uses IsNullOrEmpty.
    /// </summary>
    public Color(Color color)
    {
      if(!string.IsNullOrEmpty(color.name)) {
        this.name = string.Copy(color.name);
      }

      this.r = color.r;
      this.g = color.g;
      this.b = color.b;
      this.a = color.a;
    }

    public Color(float r, float g, float b, float a)
    {
      this.r = r;
      this.g = g;
      this.b = b;
      this.a = a;
    }

    public Color(string name)
    {
      this.name = name;
    }

    /// <summary>
    /// Named colours are resolved by Helper.ParseColor. Otherwise the four floats build a
    /// UnityEngine.Color directly; for example, r=1, g=0, b=0, a=0.5 gives half-transparent red.
    /// </summary>
    public UnityEngine.Color ToColor()
    {
      if(!string.IsNullOrEmpty(name)) {
        return Helper.ParseColor(name);
      }
      else {
        return new UnityEngine.Color(r, g, b, a);
      }
    }

    public Color Clone() { return new Color(this); }

    /// <summary>
    /// Example: with no name and components 1, 0.5, 0, 1 this returns "R: 1  G: 0.5  B: 0  A: 1".
    /// float.ToString uses the current culture, so the decimal separator can differ.
    /// </summary>
    public override string ToString()
    {
      if(!string.IsNullOrEmpty(name))
        return name;
      return
        string.Format("R: {0}  G: {1}  B: {2}  A: {3}",
          r.ToString(), g.ToString(), b.ToString(), a.ToString());
    }
  }

  /// <summary>
  /// Sprite drawable whose atlas defaults to "GUI", pivot to "Center" and colour to white.
  /// </summary>
  [Serializable]
  public class Image : Transform
  {
    [XmlAttribute]
    public string sprite;
    [DefaultValue("GUI"), XmlAttribute]
    public string atlas = "GUI";
    [DefaultValue("Center"), XmlAttribute]
    public string pivot = "Center";
    [XmlElement]
    public Color color = new Color();

    public Image() { }

    /// <summary>
    /// sprite, atlas and pivot pass through string.Copy, so all three must be non-null. sprite has
    /// no default and has to come from the XML. color relies on its non-null initializer.
    /// </summary>
    public Image(Image image) : base(image)
    {
      this.atlas = string.Copy(image.atlas);
      this.sprite = string.Copy(image.sprite);
      this.pivot = string.Copy(image.pivot);
      this.color = image.color.Clone();
    }

    public override Node Clone() { return new Image(this); }

    public override QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
    {
      return new QuestImage(this);
    }
  }

  [Serializable]
  public class Label : Transform
  {
    [XmlText]
    public string text;
    [XmlAttribute, DefaultValue("N")]
    public string lang = "N";
    [DefaultValue("TopLeft"), XmlAttribute]
    public string pivot = "TopLeft";

    public Label() { }

    /// <summary>
    /// text is copied with string.Copy, so cloning needs non-null inner text. lang and pivot have
    /// non-null defaults.
    /// </summary>
    public Label(Label label) : base(label)
    {
      this.text = string.Copy(label.text);
      this.lang = string.Copy(label.lang);
      this.pivot = string.Copy(label.pivot);
    }

    public override Node Clone() { return new Label(this); }

    /// <summary>
    /// Passes the sheet argument on to QuestLabel, unlike Image and Item, whose Create ignores it.
    /// </summary>
    public override QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
    {
      return new QuestLabel(this, sheet);
    }
  }

  /// <summary>
  /// Drawable for an item given by name, a data integer and a count that defaults to 1, with its
  /// own Color.
  /// </summary>
  [Serializable]
  public class Item : Transform
  {
    [XmlAttribute]
    public string name;
    [DefaultValue(0), XmlAttribute]
    public int data;
    [DefaultValue(1), XmlAttribute]
    public int count = 1;
    [XmlElement]
    public Color color = new Color();

    public Item() { }

    /// <summary>
    /// A null or empty name is allowed here and left null in the copy; data, count and a cloned
    /// colour always follow.
    /// </summary>
    public Item(Item item) : base(item)
    {
      if(!string.IsNullOrEmpty(item.name)) {
        this.name = string.Copy(item.name);
      }

      this.data = item.data;
      this.count = item.count;
      this.color = item.color.Clone();
    }

    public override Node Clone() { return new Item(this); }

    public override QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
    {
      return new QuestItem(this);
    }
  }

  [Serializable]
  public class Recipe : Transform
  {
    [XmlAttribute]
    public string name;
    [DefaultValue("Table"), XmlAttribute]
    public string type = "Table";

    public Recipe() { }

    /// <summary>
    /// name and type pass through string.Copy, so both must be non-null; type defaults to "Table".
    /// </summary>
    public Recipe(Recipe recipe) : base(recipe)
    {
      this.name = string.Copy(recipe.name);
      this.type = string.Copy(recipe.type);
    }

    /// <summary>
    /// Skips the Transform copy, so position, rotation, scale, lerp and persist start null and
    /// location keeps "Quest".
    /// </summary>
    public Recipe(string name, string type)
    {
      this.name = name;
      this.type = type;
    }

    public override Node Clone() { return new Recipe(this); }

    public override QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
    {
      return new QuestRecipe(this);
    }
  }

  /// <summary>
  /// Fade drawable with float start, delay and reverse values, all defaulting to 0, and a colour
  /// that defaults to opaque black instead of Color's white.
  /// </summary>
  [Serializable]
  public class Fade : NodeDrawable
  {
    [XmlAttribute, DefaultValue(0)]
    public float start;
    [DefaultValue(0), XmlAttribute]
    public float delay;
    [XmlAttribute, DefaultValue(0)]
    public float reverse;
    [XmlElement]
    public Color color = new Color(0f, 0f, 0f, 1f);

    public Fade() { }

    public override QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
    {
      return new QuestFade(this);
    }
  }

  /// <summary>
  /// Base for option nodes that may carry ignore and reset children alongside NodeOption.inverse.
  /// Like inverse, these are parsed as data-less Nodes, so only their presence is recorded.
  /// </summary>
  [Serializable]
  public class Action : NodeOption
  {
    [XmlElement]
    public Node ignore;
    [XmlElement]
    public Node reset;

    public Action() { }

    /// <summary>
    /// Chains to the NodeOption copy for inverse, then clones ignore and reset when each is
    /// present.
    /// </summary>
    public Action(Action action) : base(action)
    {
      if(action.ignore != null) {
        this.ignore = action.ignore.Clone();
      }

      if(action.reset != null) {
        this.reset = action.reset.Clone();
      }
    }

    public override Node Clone() { return new Action(this); }
  }

  #endregion

  #region Options

  /// <summary>
  /// Option node naming an item, a data integer and a count that defaults to 1. Remove, Reward,
  /// Place and Consume reuse these fields by inheritance.
  /// </summary>
  [Serializable]
  public class Collect : Action
  {
    [DefaultValue(null), XmlAttribute]
    public string item;
    [DefaultValue(0), XmlAttribute]
    public int data;
    [DefaultValue(1), XmlAttribute]
    public int count = 1;

    public Collect() { }

    public Collect(Collect collect) : base(collect)
    {
      if(!string.IsNullOrEmpty(collect.item))
        this.item = string.Copy(collect.item);

      this.data = collect.data;
      this.count = collect.count;
    }

    /// <summary>
    /// Direct constructor that bypasses the Action and NodeOption copies, so inverse, ignore and
    /// reset stay null.
    /// </summary>
    public Collect(string item, int data, int count)
    {
      this.item = item;
      this.data = data;
      this.count = count;
    }

    public override Node Clone() { return new Collect(this); }

    public override QuestOptionNode Create(Quest quest) { return new QuestCollect(this, quest); }
  }

  [Serializable]
  public class Remove : Collect
  {
    public Remove() { }

    public Remove(Remove remove) : base(remove) { }

    public override Node Clone() { return new Remove(this); }

    public override QuestOptionNode Create(Quest quest) { return new QuestRemove(this, quest); }
  }

  [Serializable]
  public class Reward : Collect
  {
    [XmlAttribute, DefaultValue(0)]
    public int exp;
    [XmlAttribute, DefaultValue(null)]
    public string recipe;
    [XmlAttribute, DefaultValue("Table")]
    public string type = "Table";

    public Reward() { }

    /// <summary>
    /// exp is always copied. When recipe is empty, type is set to null in the copy instead of
    /// keeping "Table", so a copied reward has a type only if it names a recipe.
    /// </summary>
    public Reward(Reward reward) : base(reward)
    {
      this.exp = reward.exp;

      if(!string.IsNullOrEmpty(reward.recipe)) {
        this.recipe = string.Copy(reward.recipe);
        this.type = string.Copy(reward.type);
      } else {
        this.type = null;
      }

    }

    public override Node Clone() { return new Reward(this); }

    /// <summary>
    /// Built through the static QuestReward.Create rather than a constructor; Complete below
    /// follows the same pattern.
    /// </summary>
    public override QuestOptionNode Create(Quest quest) { return QuestReward.Create(this, quest); }
  }

  [Serializable]
  public class Kill : Action
  {
    [XmlAttribute]
    public string enemy;
    [XmlAttribute, DefaultValue(1)]
    public int count = 1;

    public Kill() { }

    public override QuestOptionNode Create(Quest quest) { return new QuestKill(this, quest); }
  }

  [Serializable]
  public class Place : Collect
  {
    public Place() { }

    public override QuestOptionNode Create(Quest quest) { return new QuestPlace(this, quest); }
  }

  [Serializable]
  public class BreakBlock : Action
  {
    [XmlAttribute, DefaultValue("Any")]
    public string type = "Any";

    public BreakBlock() { }

    public override QuestOptionNode Create(Quest quest) { return new QuestBreakBlock(this, quest); }
  }

  /// <summary>
  /// Option node holding a float secs attribute, passed with the quest to QuestDelay.
  /// </summary>
  [Serializable]
  public class Delay : Action
  {
    [XmlAttribute]
    public float secs;
    public Delay() { }

    public override QuestOptionNode Create(Quest quest) { return new QuestDelay(this, quest); }
  }

  [Serializable]
  public class Speak : Action
  {
    [XmlAttribute]
    public string npc;

    public Speak() { }

    public override QuestOptionNode Create(Quest quest) { return new QuestSpeak(this, quest); }
  }

  [Serializable]
  public class Consume : Collect
  {
    [DefaultValue("Player"), XmlAttribute]
    public string target = "Player";

    public Consume() { }

    public override QuestOptionNode Create(Quest quest) { return new QuestConsume(this, quest); }
  }

  [Serializable]
  public class ClearMobs : NodeOption
  {
    public ClearMobs() { }
    public override QuestOptionNode Create(Quest quest) { return new QuestClearMobs(); }
  }

  /// <summary>
  /// value defaults to true in both the initializer and DefaultValue, so an omitted attribute reads
  /// as true.
  /// </summary>
  [Serializable]
  public class SpawnMobs : NodeOption
  {
    [XmlAttribute, DefaultValue(true)]
    public bool value = true;

    public SpawnMobs() { }

    public override QuestOptionNode Create(Quest quest) { return new QuestSpawnMobs(this); }
  }

  [Serializable]
  public class ExistMobs : NodeOption
  {
    [DefaultValue(null), XmlAttribute]
    public string name;

    public ExistMobs() { }

    public override QuestOptionNode Create(Quest quest) { return new QuestExistMobs(this); }
  }

  [Serializable]
  public class Death : NodeOption
  {
    public Death() { }
    public override QuestOptionNode Create(Quest quest) { return new QuestDeath(); }
  }

  /// <summary>
  /// mob names what to spawn; distance defaults to 2.
  /// </summary>
  [Serializable]
  public class Spawn : NodeOption
  {
    [XmlAttribute]
    public string mob;
    [XmlAttribute, DefaultValue(2f)]
    public float distance = 2f;

    public Spawn() { }

    public override QuestOptionNode Create(Quest quest) { return new QuestSpawn(this); }
  }

  /// <summary>
  /// Shared direction attribute, defaulting to "Any", for Look and Walk. Movement is not among
  /// Option's element names, so only its subclasses are parsed there, and it has no Create override
  /// of its own.
  /// </summary>
  [Serializable]
  public class Movement : Action
  {
    [XmlAttribute, DefaultValue("Any")]
    public string direction = "Any";
    public Movement() { }
  }

  [Serializable]
  public class Look : Movement
  {
    public Look() { }
    public override QuestOptionNode Create(Quest quest) { return new QuestLook(this, quest); }
  }

  [Serializable]
  public class Walk : Movement
  {
    public Walk() { }
    public override QuestOptionNode Create(Quest quest) { return new QuestWalk(this, quest); }
  }

  [Serializable]
  public class Jump : Action
  {
    public Jump() { }
    public override QuestOptionNode Create(Quest quest) { return new QuestJump(this, quest); }
  }

  [Serializable]
  public class Mount : Action
  {
    [XmlAttribute, DefaultValue("Any")]
    public string type = "Any";
    public Mount() { }
    public override QuestOptionNode Create(Quest quest) { return new QuestMount(this, quest); }
  }

  [Serializable]
  public class DisableMovement : NodeOption
  {
    public DisableMovement() { }
    public override QuestOptionNode Create(Quest quest) { return new QuestDisableMovement(); }
  }

  /// <summary>
  /// min and max both default to 1 and are handed unchanged to QuestStore.
  /// </summary>
  [Serializable]
  public class Store : NodeOption
  {
    [XmlAttribute, DefaultValue(1f)]
    public float min = 1f;
    [XmlAttribute, DefaultValue(1f)]
    public float max = 1f;

    public Store() { }

    public override QuestOptionNode Create(Quest quest) { return new QuestStore(this); }
  }

  /// <summary>
  /// Holds the id shared by Click and Window. Like Movement, Reference itself has no Create
  /// override and is not listed as an option element.
  /// </summary>
  [Serializable]
  public class Reference : Action
  {
    [XmlAttribute]
    public string id;
    public Reference() { }
  }

  [Serializable]
  public class Click : Reference
  {
    public Click() { }

    public override QuestOptionNode Create(Quest quest) { return new QuestClick(this, quest); }
  }

  [Serializable]
  public class Window : Reference
  {
    public Window() { }

    public override QuestOptionNode Create(Quest quest) { return new QuestWindow(this, quest); }
  }

  /// <summary>
  /// Used both at the root in completes and as an option node. step defaults to "#end" and count to
  /// 1; level has no DefaultValue and reads as 0 when the attribute is absent.
  /// </summary>
  [Serializable]
  public class Complete : Action
  {
    [XmlAttribute]
    public string quest;
    [XmlAttribute]
    public int level;
    [XmlAttribute]
    public string item;
    [XmlAttribute, DefaultValue(0)]
    public int data;
    [DefaultValue("#end"), XmlAttribute]
    public string step = "#end";
    [XmlAttribute, DefaultValue(1)]
    public int count = 1;

    public Complete() { }

    public override QuestOptionNode Create(Quest quest) { return QuestComplete.Create(this, quest); }
  }

  [Serializable]
  public class Pet : Action
  {
    [XmlAttribute]
    public string name;
    [XmlAttribute]
    public int level;

    public Pet() { }

    public override QuestOptionNode Create(Quest quest) { return new QuestPetLevel(this, quest); }
  }

  /// <summary>
  /// Create ignores its quest argument and passes only this node to QuestStart.
  /// </summary>
  [Serializable]
  public class Start : Action
  {
    [XmlAttribute]
    public string quest;

    public Start() { }

    public override QuestOptionNode Create(Quest quest) { return new QuestStart(this); }
  }

  [Serializable]
  public class Craft : Action
  {
    [XmlAttribute]
    public string name;
    [XmlAttribute, DefaultValue("Table")]
    public string type = "Table";
    [XmlAttribute, DefaultValue(1)]
    public int count = 1;

    public Craft() { }

    public override QuestOptionNode Create(Quest quest) { return new QuestCraft(this, quest); }
  }

  /// <summary>
  /// Among the option nodes that carry no data of their own, this is the only one whose runtime
  /// node receives the quest.
  /// </summary>
  [Serializable]
  public class Journal : NodeOption
  {
    public Journal() { }

    public override QuestOptionNode Create(Quest quest) { return new QuestJournal(quest); }
  }

  [Serializable]
  public class Close : NodeOption
  {
    public Close() { }

    public override QuestOptionNode Create(Quest quest) { return new QuestClose(); }
  }

  [Serializable]
  public class Attention : NodeOption
  {
    public Attention() { }

    public override QuestOptionNode Create(Quest quest) { return new QuestAttention(); }
  }

  [Serializable]
  public class Notify : NodeOption
  {
    [XmlText]
    public string text;

    public Notify() { }

    public override QuestOptionNode Create(Quest quest)
    {
      return new QuestNotify(this);
    }
  }

  /// <summary>
  /// obj and call are kept as raw strings and passed unchanged to QuestFunction.
  /// </summary>
  [Serializable]
  public class Function : NodeOption
  {
    [XmlAttribute]
    public string obj;
    [XmlAttribute]
    public string call;
    public Function() { }

    public override QuestOptionNode Create(Quest quest) { return new QuestFunction(this); }
  }

  [Serializable]
  public class Teleport : NodeOption
  {
    public Teleport() { }
    public override QuestOptionNode Create(Quest quest) { return new QuestTeleport(); }
  }
  #endregion

  /// <summary>
  /// A step option: text, to, auto and fail are kept as raw strings, start and end default to 0,
  /// check defaults to 0.1, and nodes holds the option's child nodes.
  /// </summary>
  [Serializable]
  public class Option
  {
    [XmlAttribute]
    public string text;
    [XmlAttribute]
    public string to;
    [XmlAttribute]
    public string auto;
    [XmlAttribute]
    public string fail;
    [XmlAttribute, DefaultValue(0f)]
    public float start;
    [XmlAttribute, DefaultValue(0f)]
    public float end;
    [DefaultValue(0.1f), XmlAttribute]
    public float check = 0.1f;
    /// <summary>
    /// Each element name here picks a NodeOption subclass, and children keep their XML order.
    /// consume is not listed, so Consume nodes come only from a consumestep.
    /// </summary>
    [XmlElement("clearmobs", typeof(ClearMobs))]
    [XmlElement("journal", typeof(Journal))]
    [XmlElement("close", typeof(Close))]
    [XmlElement("window", typeof(Window))]
    [XmlElement("attention", typeof(Attention))]
    [XmlElement("collect", typeof(Collect))]
    [XmlElement("spawnmobs", typeof(SpawnMobs))]
    [XmlElement("existmobs", typeof(ExistMobs))]
    [XmlElement("spawn", typeof(Spawn))]
    [XmlElement("death", typeof(Death))]
    [XmlElement("disablemove", typeof(DisableMovement))]
    [XmlElement("store", typeof(Store))]
    [XmlElement("craft", typeof(Craft))]
    [XmlElement("delay", typeof(Delay))]
    [XmlElement("teleport", typeof(Teleport))]
    [XmlElement("speak", typeof(Speak))]
    [XmlElement("complete", typeof(Complete))]
    [XmlElement("breakblock", typeof(BreakBlock))]
    [XmlElement("click", typeof(Click))]
    [XmlElement("remove", typeof(Remove))]
    [XmlElement("jump", typeof(Jump))]
    [XmlElement("walk", typeof(Walk))]
    [XmlElement("pet", typeof(Pet))]
    [XmlElement("mount", typeof(Mount))]
    [XmlElement("function", typeof(Function))]
    [XmlElement("notify", typeof(Notify))]
    [XmlElement("start", typeof(Start))]
    [XmlElement("kill", typeof(Kill))]
    [XmlElement("place", typeof(Place))]
    [XmlElement("reward", typeof(Reward))]
    [XmlElement("look", typeof(Look))]
    public NodeOption[] nodes;
  }

  #region Step Drawables

  /// <summary>
  /// A Row is a StepDrawable, so it can nest its own drawables. align defaults to "Left", and
  /// Create passes sheet to QuestDrawableRow.
  /// </summary>
  [Serializable]
  public class Row : StepDrawable
  {
    [DefaultValue("Left"), XmlAttribute]
    public string align = "Left";
    public Row() { }
    public override QuestDrawable Create(Quest quest,
                                         SheetTitle sheet = SheetTitle.UI) {
      return new QuestDrawableRow(this, sheet);
    }
  }

  [Serializable]
  public class RewardDrawable : NodeDrawable
  {
    /// <summary>
    /// Within this type a row child becomes another RewardDrawable, not a Row, so rewards can be
    /// nested inside rows to any depth.
    /// </summary>
    [XmlElement("row", typeof(RewardDrawable))]
    [XmlElement("reward", typeof(Reward))]
    public Node[] nodes;

    public RewardDrawable() { }

    /// <summary>
    /// Shares the source's nodes array rather than copying it, so the copy and the source see the
    /// same node objects.
    /// </summary>
    public RewardDrawable(RewardDrawable reward) { this.nodes = reward.nodes; }

    /// <summary>
    /// Flattens the tree depth-first in document order: reward, then row(reward, reward), yields
    /// three rewards with the top-level one first. Other node types are skipped. nodes must be
    /// non-null, or the foreach throws.
    /// </summary>
    public List<Reward> FindRewards()
    {
      List<Reward> rewards = new List<Reward>();
      foreach(Node node in nodes) {
        if(node is Reward)
          rewards.Add(node as Reward);
        else if(node is RewardDrawable) {
          rewards.AddRange((node as RewardDrawable).FindRewards());
        }
      }
      return rewards;
    }

    public override Node Clone() { return new RewardDrawable(this); }
  }

  /// <summary>
  /// Top-level rewards block; location defaults to "Quest" and type to "Award".
  /// </summary>
  [Serializable]
  public class RewardDisplay : RewardDrawable
  {
    [DefaultValue("Quest"), XmlAttribute]
    public string location = "Quest";
    [DefaultValue("Award"), XmlAttribute]
    public string type = "Award";

    public RewardDisplay() { }

    /// <summary>
    /// Copies both strings with string.Copy, so each must be non-null; the nodes array is shared
    /// through the base constructor.
    /// </summary>
    public RewardDisplay(RewardDisplay reward) : base(reward)
    {
      this.location = string.Copy(reward.location);
      this.type = string.Copy(reward.type);
    }

    public override Node Clone() { return new RewardDisplay(this); }

    public override QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
    {
      return new QuestRewardDisplay(this);
    }
  }

  /// <summary>
  /// Drawable counterpart of Collect with the same item, data and count fields.
  /// </summary>
  [Serializable]
  public class CollectInfo : NodeDrawable
  {
    [DefaultValue(null), XmlAttribute]
    public string item;
    [DefaultValue(0), XmlAttribute]
    public int data;
    [DefaultValue(1), XmlAttribute]
    public int count = 1;

    public CollectInfo() { }

    public CollectInfo(CollectInfo collect)
    {
      if(!string.IsNullOrEmpty(collect.item))
        this.item = string.Copy(collect.item);

      this.data = collect.data;
      this.count = collect.count;
    }

    /// <summary>
    /// Takes only the three display fields from a Collect and drops its inverse, ignore and reset
    /// markers.
    /// </summary>
    public CollectInfo(Collect collect)
    {
      if(!string.IsNullOrEmpty(collect.item))
        this.item = string.Copy(collect.item);

      this.data = collect.data;
      this.count = collect.count;
    }

    public CollectInfo(string item, int data, int count)
    {
      this.item = item;
      this.data = data;
      this.count = count;
    }

    public override Node Clone() { return new CollectInfo(this); }

    public override QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
    {
      return new QuestInfoCollect(this);
    }

    /// <summary>
    /// Maps the array one-to-one in order, so the result has the same length. An empty array gives
    /// an empty result, and a null array throws on Length.
    /// </summary>
    public static CollectInfo[] Convert(QuestXml.Collect[] collects)
    {
      CollectInfo[] collect2Info = new CollectInfo[collects.Length];
      for(int i = 0; i < collects.Length; i++) {
        collect2Info[i] = new CollectInfo(collects[i]);
      }
      return collect2Info;
    }
  }

  [Serializable]
  public class KillInfo : NodeDrawable
  {
    [XmlAttribute]
    public string enemy;
    [XmlAttribute, DefaultValue(1)]
    public int count = 1;

    public KillInfo() { }

    /// <summary>
    /// A null or empty enemy stays null; count is copied as is.
    /// </summary>
    public KillInfo(QuestXml.Kill kill)
    {
      if(!string.IsNullOrEmpty(kill.enemy))
        this.enemy = string.Copy(kill.enemy);

      this.count = kill.count;
    }

    public override QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
    {
      return new QuestInfoKill(this, quest);
    }

    public static KillInfo[] Convert(QuestXml.Kill[] kills)
    {
      KillInfo[] kill2Info = new KillInfo[kills.Length];
      for(int i = 0; i < kills.Length; i++) {
        kill2Info[i] = new KillInfo(kills[i]);
      }
      return kill2Info;
    }
  }

  /// <summary>
  /// PlaceInfo adds no fields. Its Create passes the quest to QuestInfoPlace, which CollectInfo's
  /// Create does not.
  /// </summary>
  [Serializable]
  public class PlaceInfo : CollectInfo
  {
    public PlaceInfo() { }
    public override QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
    {
      return new QuestInfoPlace(this, quest);
    }
  }

  [Serializable]
  public class RemoveInfo : CollectInfo
  {
    public RemoveInfo() { }

    /// <summary>
    /// Goes through CollectInfo(Collect), which applies because Remove derives from Collect.
    /// </summary>
    public RemoveInfo(Remove remove) : base(remove) { }

    public RemoveInfo(RemoveInfo remove) : base(remove) { }

    public override Node Clone() { return new RemoveInfo(this); }

    public override QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
    {
      return new QuestInfoRemove(this);
    }

    public static RemoveInfo[] Convert(QuestXml.Remove[] removes)
    {
      RemoveInfo[] remove2Info = new RemoveInfo[removes.Length];
      for(int i = 0; i < removes.Length; i++) {
        remove2Info[i] = new RemoveInfo(removes[i]);
      }
      return remove2Info;
    }
  }

  [Serializable]
  public class ConsumeInfo : CollectInfo
  {
    [DefaultValue("Player"), XmlAttribute]
    public string target = "Player";

    public ConsumeInfo() { }

    /// <summary>
    /// The base constructor copies item, data and count, then target is assigned directly, so a
    /// null target stays null.
    /// </summary>
    public ConsumeInfo(Consume consume) : base(consume) { target = consume.target; }

    public override QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
    {
      return new QuestInfoConsume(this, quest);
    }

    public static ConsumeInfo[] Convert(QuestXml.Consume[] consumes)
    {
      ConsumeInfo[] consume2Info = new ConsumeInfo[consumes.Length];
      for(int i = 0; i < consumes.Length; i++) {
        consume2Info[i] = new ConsumeInfo(consumes[i]);
      }
      return consume2Info;
    }
  }

  [Serializable]
  public class LabelInfo : Label
  {
    public LabelInfo() { }
    public override QuestDrawable Create(Quest quest, SheetTitle sheet = SheetTitle.UI)
    {
      return new QuestInfoLabel(this, sheet);
    }
  }

  /// <summary>
  /// Info panel for a step: a Transform whose nodes mix plain drawables with the *Info views. Here
  /// row maps to Row, unlike in RewardDrawable.
  /// </summary>
  [Serializable]
  public class Info : Transform
  {
    [XmlElement("place", typeof(PlaceInfo))]
    [XmlElement("item", typeof(Item))]
    [XmlElement("image", typeof(Image))]
    [XmlElement("kill", typeof(KillInfo))]
    [XmlElement("recipe", typeof(Recipe))]
    [XmlElement("row", typeof(Row))]
    [XmlElement("consume", typeof(ConsumeInfo))]
    [XmlElement("rewards", typeof(RewardDisplay))]
    [XmlElement("remove", typeof(RemoveInfo))]
    [XmlElement("label", typeof(LabelInfo))]
    [XmlElement("collect", typeof(CollectInfo))]
    public NodeDrawable[] nodes;

    public Info() { }

    /// <summary>
    /// Copies the array but not its elements, so the new Info holds the same NodeDrawable objects
    /// as the source. info.nodes must be non-null.
    /// </summary>
    public Info(Info info) : base(info)
    {
      nodes = new NodeDrawable[info.nodes.Length];
      for(int i = 0; i < info.nodes.Length; i++) {
        nodes[i] = info.nodes[i];
      }
    }
  }

  /// <summary>
  /// Base of step content: Transform placement plus drawables, whose element names select the
  /// drawable type and whose XML order is kept.
  /// </summary>
  [Serializable]
  public class StepDrawable : Transform
  {
    [XmlElement("fade", typeof(Fade))]
    [XmlElement("row", typeof(Row))]
    [XmlElement("item", typeof(Item))]
    [XmlElement("label", typeof(Label))]
    [XmlElement("image", typeof(Image))]
    [XmlElement("rewards", typeof(RewardDisplay))]
    [XmlElement("recipe", typeof(Recipe))]
    public NodeDrawable[] drawables;
  }

  /// <summary>
  /// Adds the info panel and options. Replace and Append stop at this level and have no dialogs.
  /// </summary>
  [Serializable]
  public class StepOptions : StepDrawable
  {
    [XmlElement("info", typeof(Info))]
    public Info info;
    [XmlElement("option")]
    public Option[] options;
  }

  /// <summary>
  /// Adds dialogs, where intro, finish and desc select the Dialog subclass. Both Step and Condition
  /// derive from here.
  /// </summary>
  [Serializable]
  public class StepContents : StepOptions
  {
    [XmlElement("intro", typeof(Intro))]
    [XmlElement("finish", typeof(Finish))]
    [XmlElement("desc", typeof(Desc))]
    public Dialog[] dialogs;
  }

  /// <summary>
  /// A condition carries the same content as a step plus a raw type string and an id that defaults
  /// to "Any".
  /// </summary>
  [Serializable]
  public class Condition : StepContents
  {
    [XmlAttribute]
    public string type;
    [DefaultValue("Any"), XmlAttribute]
    public string id = "Any";
  }

  [Serializable]
  public class Step : StepContents
  {
    [XmlAttribute]
    public string id;
    [XmlElement("condition")]
    public Condition[] conditions;

    /// <summary>
    /// The default path hands the whole step to quest.CreateStep. Typed steps override this to go
    /// through their own static factories, so callers can call Create on any parsed step without
    /// checking its type.
    /// </summary>
    public virtual void Create(Quest quest)
    {
      quest.CreateStep(this);
    }
  }

  [Serializable]
  public class Replace : StepOptions { }

  [Serializable]
  public class Append : StepOptions { }

  /// <summary>
  /// Common base of the typed steps; it adds no fields or behaviour to Step.
  /// </summary>
  [Serializable]
  public class FinishStep : Step { }

  [Serializable]
  public class CraftStep : FinishStep
  {
    [XmlElement("craft")]
    public Craft[] crafts;

    /// <summary>
    /// crafts holds the step's craft children, and QuestStepCraft.Create receives the whole step
    /// with them.
    /// </summary>
    public override void Create(Quest quest) { QuestStepCraft.Create(this, quest); }
  }

  [Serializable]
  public class CollectStep : FinishStep
  {
    [XmlElement("collect")]
    public Collect[] collects;

    /// <summary>
    /// collects holds the collect children, and the whole step goes to QuestStepCollect.Create;
    /// CollectInfo.Convert maps such an array to drawables.
    /// </summary>
    public override void Create(Quest quest) { QuestStepCollect.Create(this, quest); }
  }

  [Serializable]
  public class RemoveStep : FinishStep
  {
    [XmlElement("remove")]
    public Remove[] removes;

    public override void Create(Quest quest) { QuestStepRemove.Create(this, quest); }
  }

  [Serializable]
  public class KillStep : FinishStep
  {
    [XmlElement("kill")]
    public Kill[] kills;

    /// <summary>
    /// kills holds the kill children; KillInfo.Convert maps such an array to display entries
    /// one-to-one.
    /// </summary>
    public override void Create(Quest quest) { QuestStepKill.Create(this, quest); }
  }

  [Serializable]
  public class ConsumeStep : FinishStep
  {
    [XmlElement("consume")]
    public Consume[] consumes;

    /// <summary>
    /// consumes is the only source of Consume nodes, because Option does not list a consume
    /// element.
    /// </summary>
    public override void Create(Quest quest) { QuestStepConsume.Create(this, quest); }
  }
  #endregion
}
#endregion
