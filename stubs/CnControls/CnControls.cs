// Stand-in for the CN Controls joystick package: three scripts import its namespace and call
// nothing of it.
namespace CnControls { }
