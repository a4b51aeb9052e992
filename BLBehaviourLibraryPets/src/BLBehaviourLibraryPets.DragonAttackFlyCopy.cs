/// <summary>
/// Generated partial class containing behaviour action component interface definitions.
/// Build type: Build
/// Tree depth: 35
/// </summary>
public partial class BLBehaviourLibraryPets
{
    /// <summary>
    /// Unique IDs for each action on the 'unity_runtime' library of actions.
    /// </summary>
    public enum ActionType
    {
        /// <summary>
        /// No Action.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Action 'Stop'
        /// Code-side implementation for this action: Required.<br>
        /// Sample Text: <i>Stop</i>
        /// </summary>
        Stop = 22,
        /// <summary>
        /// Action 'StartAnimation'
        /// Code-side implementation for this action: Required.<br>
        /// Description:<br>
        /// Plays animation<br>
        /// Sample Text: <i>StartAnimation</i>
        /// </summary>
        StartAnimation = 20,
        /// <summary>
        /// Action 'EvadeTarget'
        /// Code-side implementation for this action: Required.<br>
        /// Description:<br>
        /// Move to the target and strafe it. Stops when enough horizontal distance is reached<br>
        /// Sample Text: <i>EvadeTarget</i>
        /// </summary>
        EvadeTarget = 9,
        /// <summary>
        /// Action 'FlyRandomDir'
        /// Code-side implementation for this action: Required.<br>
        /// Description:<br>
        /// Flying in random direction<br>
        /// Sample Text: <i>FlyRandomDir</i>
        /// </summary>
        FlyRandomDir = 12,
        /// <summary>
        /// Action 'FlyRandomDirHorisontal'
        /// Code-side implementation for this action: Required.<br>
        /// Description:<br>
        /// Flying horisontally in random direction<br>
        /// Sample Text: <i>FlyRandomDirHorisontal</i>
        /// </summary>
        FlyRandomDirHorisontal = 13,
        /// <summary>
        /// Action 'Wait'
        /// Code-side implementation for this action: Required.<br>
        /// Description:<br>
        /// Waiting<br>
        /// Sample Text: <i>Wait</i>
        /// </summary>
        Wait = 25,
        /// <summary>
        /// Action 'Attack'
        /// Code-side implementation for this action: Required.<br>
        /// Description:<br>
        /// Attacking with melle attack<br>
        /// Sample Text: <i>Attack</i>
        /// </summary>
        Attack = 1,
        /// <summary>
        /// Action 'EnableBreath'
        /// Code-side implementation for this action: Required.<br>
        /// Description:<br>
        /// Enable/Disable flame breath in attack<br>
        /// Sample Text: <i>EnableBreath</i>
        /// </summary>
        EnableBreath = 8,
    }
    /// <summary>
    /// Unique IDs for each decorator on the 'unity_runtime' library of decorators.
    /// </summary>
    public enum DecoratorType
    {
        /// <summary>
        /// No Decorator.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Decorator 'Duration'
        /// Code-side implementation for this decorator: Required.<br>
        /// Description:<br>
        /// Decorates the subtree with a duration limiter.<br>
        /// Returns Success on timeout.<br>
        /// Sample Text: <i>Duration</i>
        /// </summary>
        Duration = 28,
        /// <summary>
        /// Decorator 'IfRandom'
        /// Code-side implementation for this decorator: Required.<br>
        /// Description:<br>
        /// If random is lower than set value<br>
        /// Always return Success<br>
        /// Sample Text: <i>IfRandom</i>
        /// </summary>
        IfRandom = 33,
    }
}
