using AutoMapper;
using tsbInspectT.Domain;
using tsbInspectT.Domain.DTOs;

namespace tsbInspectT.Interface.AutoMapperProfile {
  public class tsbInspectProfile : Profile {
    protected override void Configure() {

      // Both directions are registered, so each DTO-to-record conversion needs this second map
      // too.
      Mapper.CreateMap<tsbInspect, tsbInspectDTO>();
      Mapper.CreateMap<tsbInspectDTO, tsbInspect>();
    }
  }
}
