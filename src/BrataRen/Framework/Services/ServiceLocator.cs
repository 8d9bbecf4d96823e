/*
 * Boot sets the static Instance, which is null until then. GetService finds a service by exactly
 * the type asked for and throws for any type not registered under that key.
 */
using System.Collections.Generic;
using System;

namespace BrataRen.Framework.Services;

public interface IProvider
{
}

/// <summary>Hands out services by type.</summary>
public class ServiceLocator(Dictionary<Type, IProvider> services)
{
    public static ServiceLocator Instance { get; private set; }

    public static void Boot(Dictionary<Type, IProvider> services) => Instance = new ServiceLocator(services);

    public T GetService<T>() => (T)services[typeof(T)];
}
