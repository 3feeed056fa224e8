/*
 * Declares one empty interface per kind of database entity, from objects and files to plans,
 * doses, images and series. None has a member, so implementing one adds no obligation; they serve
 * only as types under which entity classes can be referred to.
 */
namespace DataModelAbstraction
{
    /// <summary>
    /// Abstractions of the database entities, as the data model exposes them.
    /// </summary>
    public interface IObjectDMA { }
    public interface IBeamDMA { }
    public interface IApplicationSetupDMA { }
    public interface IDoseDMA { }
    public interface IDoseBeamDMA { }
    public interface IDosePlanDMA { }
    public interface IDoseStubPlan_DMA { }
    public interface IFileDMA { }
    public interface IFolderDMA { }
    public interface IImageDMA { }
    public interface IPatientDMA { }
    public interface IPlanDMA { }
    public interface IPlanStrSetDMA { }
    public interface IPlanStubStrSetDMA { }
    public interface IRTImageDMA { }
    public interface IRTImageBeamDMA { }
    public interface IRTImagePlanDMA { }
    public interface IRTImageStubPlanDMA { }
    public interface ISeriesDMA { }
    public interface IStrSetRefImageDMA { }
    public interface IStrSetRefStubImageDMA { }
    public interface IStructureSetDMA { }
    public interface IStubImageDMA { }
    public interface IStubPlanDMA { }
}
