// Stand-in for the host application that loads the form designer module: only the members the module calls.

namespace VALNEVIK.Huxley.API.ApplicationServices.FormAppendix
{
    public interface IFormAppendixPaymentSchedule
    {
    }

    public interface IFormAppendixData
    {
    }

    public interface IFormAppendixDataService
    {
    }

}
