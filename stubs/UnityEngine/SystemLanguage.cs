// Stand-in for the engine's SystemLanguage: languages a device may report.
namespace UnityEngine
{
    public enum SystemLanguage
    {
        Chinese,
        English,
        French,
        German,
        Italian,
        Japanese,
        Korean,
        Russian,
        Spanish,
        Unknown
    }
}
