// The program's files name the classes of the library parts without a using directive:
// these join the parts for every file of ZalteRo. Classes in namespace ZalteRo still win.
global using DeviceCommon;
global using CommonUserControl;
