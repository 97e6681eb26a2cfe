namespace SolneNia.TuningEditor.Data
{
    /// <summary>
    /// The enum names and values that enum tunables offer; callers read them from EnumRepository.Map.
    /// </summary>
    public interface IEnumRepository
    {
    }
}
