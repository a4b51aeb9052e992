using System;
using System.Collections.Generic;
using UnityEngine.Purchasing;

/// <summary>
/// Allows stores to be bound to extension interfaces. 
/// When store-specific code requests an implementation of an extension interface 
/// to perform store-specific processing, the provider can supply the necessary implementation.
/// </summary>
public class UniversalExtensionProvider : IExtensionProvider
{
    private Dictionary<Type, IStoreExtension> extensions;

    public UniversalExtensionProvider()
    {
        extensions = new Dictionary<Type, IStoreExtension>();
    }

    /// <summary>
    /// Binds the specified implementation of the extension interface T,
    /// so it can be obtained by any store-specific code that requires it.
    /// </summary>
    /// <typeparam name="T">Type of the extension interface being bound.
    /// Must extend IStoreExtension.</typeparam>
    /// <param name="instance">Instance to bind.</param>
    public void BindExtension<T>(T instance) where T : IStoreExtension
    {
        // Binding a second instance of the same T replaces the first one.
        extensions[typeof(T)] = instance;
    }

    /// <summary>
    /// Gets the extension implementation registered for the type provided.
    /// </summary>
    /// <typeparam name="T">Type of the extension interface being requested.
    /// Must extend IStoreExtension.</typeparam>
    /// <returns>The appropriate extension instance.</returns>
    public T GetExtension<T>() where T : IStoreExtension
    {
        // The lookup is by exact type T, and an unbound type throws KeyNotFoundException.
        return (T)extensions[typeof(T)];
    }
}
