/*
 * Enumerations shared across the program for invoice, operation, section, cheque, status, account,
 * transaction, exam and staff kinds. Members without explicit values number from 0 in declaration
 * order, so any stored or compared integer depends on member order.
 */
namespace SolneNex.Common
{
    public enum InvoiceType
    {
        NORMAL,
        RETURN
    }

    public enum ManagerType
    {
        None,
        Type1,
        Type2,
        Type3
    }

    public enum OperationType
    {
        NORMAL,
        AUTO,
        RETURN,
        ADD,
        REMOVE
    }

    /// <summary>
    /// NONE, CHANNEL and LAB all have value 1, so they compare equal and a stored 1 cannot tell
    /// them apart. OPD through WARD run from 2 to 6.
    /// </summary>
    public enum MainSections
    {
        NONE = 1,
        CHANNEL = 1,
        LAB = 1,
        OPD = 2,
        OFFICE = 3,
        PHARMACY = 4,
        THEATER = 5,
        WARD = 6
    }

    public enum ModType
    {
        Application,
        Profile

    }

    public enum Sections
    {
        NOTHING,
        NORMAL,
        CREDITORS,
        DEBTORS,
        SUPPLIER

    }

    public enum ChequeType
    {
        PAID,
        RECEIVED
    }

    public enum PersonStatus
    {
        ACTIVE,
        INACTIVE
    }

    /// <summary>
    /// Internal rather than public, like StaffType below, so it is visible only inside this
    /// assembly.
    /// </summary>
    enum ActiveStatus
    {
        Active,
        Inactive
    }

    public enum TransMode
    {
        NORMAL,
        QUICK
    }

    public enum AccountType
    {
        Assets,
        Liabilities,
        Income,
        Expenses,
        Capital
    }

    public enum TransactionType
    {
        Direct,
        Cross
    }

    public enum UserAction
    {
        Insert,
        Update,
        Delete
    }

    public enum ExamType
    {
        FirstAttempt,
        Repeat
    }

    public enum Status
    {
        PENDING,
        APPROVED,
        REJECTED,
        ACTIVE,
        INACTIVE
    }

    enum StaffType
    {
        Lecturer,
        Technical,
        Admin,
        Governing
    }
}
