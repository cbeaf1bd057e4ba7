/*
 * IPrzewod declares nothing, and the other three expose nullable read-only values and inherit from
 * no other interface, so a type can implement any combination of them.
 */
namespace SytaVio.GESUT.Interface
{
    public interface IPrzewod
    {
    }

    public interface IPrzewodZeSrednica
    {
        int? Srednica { get; }
    }

    public interface IPrzewodWymiarowany
    {
        int? WymiarPionowy { get; }
        int? WymiarPoziomy { get; }
    }

    public interface IPrzewodKablowy
    {
        bool? Wiazka { get; }
        int? LiczbaPrzewodow { get; }
    }
}
