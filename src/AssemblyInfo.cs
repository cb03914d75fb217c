using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("Zenlelix.Devices.IO")]
[assembly: AssemblyDescription("Zenlelix.Devices.IO")]

[assembly: AssemblyCompany(CommonAssemblyInfo.Company)]
[assembly: AssemblyProduct(CommonAssemblyInfo.Product)]
[assembly: AssemblyCopyright(CommonAssemblyInfo.Copyright)]

[assembly: AssemblyVersion(CommonAssemblyInfo.Version)]
[assembly: AssemblyFileVersion(CommonAssemblyInfo.FileVersion)]

[assembly: AssemblyConfiguration("")]
[assembly: AssemblyInformationalVersion(CommonAssemblyInfo.Version)]

[assembly: InternalsVisibleTo("Brimeto.Zenlelix.Radio.Native_Windows.Test.CSharp")]
[assembly: InternalsVisibleTo("Brimeto.Corestar.GCS.Section.Application, PublicKey=002400000480000094000000060200000024000052534131000400000100010017B45227728C83860C4BA9C5EC77D0A501E9C6CC05B08CF8108076BBB210ECF8A8BF778A2AEB260D3A824A5D30F83D5E9CD2F284DD1D7FD9D9D64E1BCE3EC033EC2E398F7305C173067F99FC4797C645A73F67B3A77B5E5F813A49F60C5B703CC9B368C1082B897BAAE8922A17183F42911EECEAF9BB01FD03988DC3DD220F7BE7B")]
