// Stand-in for the host application that loads the form designer module: only the members the module calls.

namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// A form layout the user customised and saved under a name.
    /// </summary>
    public interface ICustomForm
    {
        string FormName { get; }

        string Description { get; }

        /// <summary>
        /// The template type the form was saved from, as a number; its category and subcategory
        /// follow from it.
        /// </summary>
        int? FormSubCategory { get; }

        /// <summary>
        /// The saved layout.
        /// </summary>
        byte[] FormData { get; }
    }

    /// <summary>
    /// The basis of employment an employee is reported under.
    /// </summary>
    public enum StpEmploymentBasis
    {
        FullTime
    }

    public enum EmploymentStatus
    {
        Employee,
        Director
    }

}
