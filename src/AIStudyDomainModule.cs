using Volo.Abp.Modularity;

namespace QuaviNia.XTime.AIStudy
{
    /// <summary>
    /// The AIStudy domain layer: the entities and repository interfaces under Test and VipCard.
    /// </summary>
    public class AIStudyDomainModule : AbpModule
    {
    }
}
