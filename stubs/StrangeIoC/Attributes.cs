// Stand-in for StrangeIoC: the injection attributes, declared in the global namespace as the game's code uses them.
using System;
using strange.extensions.injector.api;

[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
public class InjectAttribute : Attribute
{
	public InjectAttribute() { }
	public InjectAttribute(object name) { this.name = name; }
	public object name { get; private set; }
}

[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
public class PostConstructAttribute : Attribute
{
}

// Implicit bindings are only made by a namespace scan, which the game never asks for; the attribute is carried as a mark.
[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
public class ImplementsAttribute : Attribute
{
	public ImplementsAttribute(Type type, InjectionBindingScope scope) { this.type = type; this.scope = scope; }
	public Type type { get; private set; }
	public InjectionBindingScope scope { get; private set; }
}
