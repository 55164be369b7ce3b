/*
 * Contract for something that can be launched and then reports its exit state.
 */
namespace TestClasses {
    internal interface ILaunchScript {
        int ExitCode { get; }
        bool HasExited { get; }
        void Launch();
   }
}
