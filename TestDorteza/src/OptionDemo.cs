/*
 * Declares a serializable option type whose single string property is stored and read through the
 * base class's accessors, keyed by its own name.
 */
using System;
using Dorteza.Setting;

[Serializable]
public class OptionDemo : OptionData
{
    public OptionDemo(string optionName)
        : base(optionName)
    {
    }

    public string OneProperty
    {
        get
        {
            return GetProperty<string>("OneProperty");
        }
        set
        {
            SetProperty<string>("OneProperty", value);
        }
    }
}
