/*
 * Enumerations for article categories, extra resource sections and search tabs. None assigns
 * explicit values, so each starts at 0 in declared order.
 */
namespace SharedModel.Response
{
    public enum ArticleType
    {
        Disease,
        Diagnosis,
        HealthyLife,
        Favourite
    }

    public enum MoreResourceType
    {
        IslamicHistory,
        IslamicScholars,
        IslamicMedicine,
        IslamicHealthGuide,
        ArabMedicalPhilology,
        
    }



    public enum SearchTab
    {
        All,
        News,
        Disease,
        Diagnostics,
        HealthyLifestyle
    }
}
