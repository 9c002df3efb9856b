/*
 * Routes alerts to one container per category, created up front for OperationMode, Acquisition,
 * Clinical and SystemStatus. Bulk updates and clears go to all containers, and the supplied
 * delegate is called for each container that reports a change. Single alerts go straight to their
 * category's container, which is then returned to the caller.
 */
namespace CfmUI.DataModel
{
    using System.Collections.Generic;

    using CfmShared.Data;

    public class CfmUIAlertRegistry
    {
        #region Fields

        private readonly Dictionary<ECfmAlertCategory, CfmUIAlertCategoryContainer> categories;

        #endregion

        #region Constructors

        public CfmUIAlertRegistry()
        {
            this.categories = new Dictionary<ECfmAlertCategory, CfmUIAlertCategoryContainer>
                {
                    { ECfmAlertCategory.OperationMode, new CfmUIAlertCategoryContainerOperationMode() },
                    { ECfmAlertCategory.Acquisition, new CfmUIAlertCategoryContainer(ECfmAlertCategory.Acquisition, ECfmAlertLevel.cfmAlertLevel_Medium) },
                    { ECfmAlertCategory.Clinical, new CfmUIAlertCategoryContainerClinical() },
                    { ECfmAlertCategory.SystemStatus, new CfmUIAlertCategoryContainer(ECfmAlertCategory.SystemStatus, ECfmAlertLevel.cfmAlertLevel_High) }
                };
        }

        #endregion

        #region Delegates

        public delegate void FireAlertCategoryChanged(CfmUIAlertCategoryContainer container);

        #endregion

        #region Properties

        internal CfmUIAlertCategoryContainer this[ECfmAlertCategory category]
        {
            // A category without a container throws KeyNotFoundException here, and AddAlert does
            // the same.
            get { return this.categories[category]; }
        }

        #endregion

        #region Methods

        public void SetRegistry(CfmAlertItem[] regristry, FireAlertCategoryChanged firingDelegate)
        {
            foreach (CfmUIAlertCategoryContainer container in this.categories.Values)
            {
                // The whole array goes to every container, each of which takes only its own
                // category, so the delegate runs once per container that matched.
                if (container.SetRegistry(regristry))
                {
                    firingDelegate.Invoke(container);
                }
            }
        }

        public void Clear(FireAlertCategoryChanged firingDelegate)
        {
            foreach (CfmUIAlertCategoryContainer container in this.categories.Values)
            {
                // Containers that were already empty do not trigger the delegate.
                if (container.Clear())
                {
                    firingDelegate.Invoke(container);
                }
            }
        }

        internal CfmUIAlertCategoryContainer AddAlert(CfmAlertItem cfmAlertItem)
        {
            // Returning the container lets the caller work with the category that just changed.
            var container = this.categories[cfmAlertItem.AlertCategory];
            container.Add(cfmAlertItem);

            return container;
        }
        #endregion
    }
}
