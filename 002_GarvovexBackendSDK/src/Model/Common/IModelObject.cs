namespace Garvovex.Backend.SDK.Model.Common
{
    /// <summary> Marks a class as part of the model; ModelRegistry registers the concrete ones. </summary>
    public interface IModelObject
    {
    }
}
