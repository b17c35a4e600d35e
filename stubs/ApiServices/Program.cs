// Stand-in for the Methone, Mastiff and PCB web services and the BelraRo sign-in service.
// Start: dotnet run --project stubs/ApiServices [-- --urls http://127.0.0.1:5080]
ApiServices.ApiServicesApp.Create(args).Run();
