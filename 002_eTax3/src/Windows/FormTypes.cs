/*
 * Declares upload kinds valued as distinct bits 1 to 16, operator steps numbered 0 to 6, and a
 * callback taking a state number and a message.
 */
namespace eTax3.Windows
{
    public enum DJZ_SB_Upload_Type
    {
        AddEmployees = 1,
        RemoveEmployees = 2,
        Modify = 4,
        Other = 8,
        None = 16,
    }

    public enum OperatorState
    {
        ShowError = 0,
        Login = 1,
        SelectSBH = 2,
        AddEmployee = 3,
        RemoveEmployee = 4,
        Modify = 5,
        None = 6,
    }

    public delegate void UpdateProcessEvenHandler(int state, string message);
}
