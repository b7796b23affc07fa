/*
 * Declares an ABP module that overrides nothing, so it configures no services of its own.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.BaseGroup;

public class BaseGroupApplicationContractsModule : AbpModule
{
}
