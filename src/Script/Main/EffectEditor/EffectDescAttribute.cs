/*
 * Attribute, repeatable on properties and methods, storing an index, a description and a default
 * effect path, set once by the constructor and read only through getters.
 */
using System;

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = true)]  
public class EffectDescAttribute : Attribute  
{  
    private int index;  
    private string desc;  
    private string defaultEffect;  
  
    public EffectDescAttribute(int index, string desc, string effect)  
    {  
        this.index = index;  
        this.desc = desc;
        this.defaultEffect = effect;
    }

    public int GetIndex()
    {
        return index;
    }

    public string GetDesc()
    {
        return desc;
    }

    public string GetDefaultEffectPath()
    {
        return defaultEffect;
    }
}  
